/*
 * Holds the Windows Forms application's top-level UI options. These are the Standard or Ribbon
 * form style with its RibbonOptions child, the window kind for new views under a multiple document
 * interface, the messaging type given by name, and the UIType, which defaults to SingleWindowSDI.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelOptionsWin : IModelNode {
        /// <summary>
        /// RefreshProperties.All makes a property grid reread every property when FormStyle
        /// changes.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [DefaultValue(RibbonFormStyle.Ribbon)]
        [Category("Appearance")]
        [Description("Specifies whether the Standard UI or Ribbon UI is used in the Windows Forms Application.")]
        RibbonFormStyle FormStyle { get; set; }
		[Description("Provides access to the RibbonOptions child node.")]
		IModelOptionsRibbon RibbonOptions { get; }
        [Category("Behavior")]
        [DefaultValue(NewWindowTarget.Default)]
        [Description("Specifies the kind of a Window in which new Views should be invoked, when a multiple document interface is used.")]
        NewWindowTarget MdiDefaultNewWindowTarget { get; set; }
        /// <summary>
        /// The default is a type name stored as a string, not a type reference.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue("DevExpress.ExpressApp.Win.Core.XtraMessaging")]
        [Description("Specifies the type of messaging used in Windows Forms application.")]
        string Messaging { get; set; }
        [Category("Appearance")]
        [DefaultValue(UIType.SingleWindowSDI)]
        [Description("Specifies the Show View Strategy (see ShowViewStrategyBase) used in the Windows Forms application.")]
        UIType UIType { get; set; }
    }
}
