/*
 * Exposes a ClassicToRibbonTransformer through whatever object implements this interface; the
 * usings are imported only inside this namespace.
 */
namespace DevExpress.ExpressApp.Win.Templates.ActionContainers {
    using DevExpress.ExpressApp.Win.Controls;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraBars.Ribbon.ViewInfo;
    using DevExpress.ExpressApp.Win.SystemModule;

    public interface IClassicToRibbonTransformerHolder {
        ClassicToRibbonTransformer RibbonTransformer { get; }
    }
}
