/*
 * Extends a bar manager holder with a settable form style and read-only ribbon options taken from
 * the model.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.ExpressApp.Win.Controls;
using DevExpress.ExpressApp.Win.SystemModule;

namespace DevExpress.ExpressApp.Win.Templates.ActionContainers {
    public interface ISupportClassicToRibbonTransform : IBarManagerHolder {
        RibbonFormStyle FormStyle { get; set; }
        IModelOptionsRibbon RibbonOptions { get; }
    }
}
