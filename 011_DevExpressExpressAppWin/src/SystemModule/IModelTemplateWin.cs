/*
 * Holds a Windows template's saved layout. This covers the navigation panel's width, dock side and
 * visibility, defaulting to 0, Left and Visible, plus child nodes for bar customizations, form
 * states and navigation bar customization.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraBars.Docking;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelTemplateWin : IModelNode {
        [DefaultValue(0)]
        int NavigationWidth { get; set; }
        [DefaultValue(DockingStyle.Left)]
        DockingStyle NavigationDock { get; set; }
        [DefaultValue(DockVisibility.Visible)]
        DockVisibility NavigationVisibility { get; set; }
        IModelTemplateXtraBarsCustomizations XtraBarsCustomizations { get; }
        IModelTemplateFormStates FormStates { get; }
        IModelTemplateNavBarCustomization NavBarCustomization { get; }
    }
}
