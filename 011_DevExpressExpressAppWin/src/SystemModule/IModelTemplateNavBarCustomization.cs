/*
 * Stores navigation bar customization, persisted as NavBarCustomization: its width and the maximum
 * number of visible navigation pane groups, which defaults to -1.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [ModelPersistentName("NavBarCustomization")]
    public interface IModelTemplateNavBarCustomization : IModelTemplateCustomization {
        int Width { get; set; }
        [DefaultValue(-1)]
        int NavigationPaneMaxVisibleGroups { get; set; }
    }
}
