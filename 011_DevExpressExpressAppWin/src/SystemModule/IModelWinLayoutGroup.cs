/*
 * Adds a text alignment setting to layout groups in the model. The default, UseParentOptions,
 * takes the group's alignment from its parent's options.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraLayout;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelWinLayoutGroup : IModelLayoutElementWithCaption, IModelLayoutElementWithCaptionOptions {
        [Category("Behavior")]
        [Description("Specifies the alignment settings of the controls displayed in the current group.")]
        [DefaultValue(TextAlignModeGroup.UseParentOptions)]
        TextAlignModeGroup TextAlignMode { get; set; }
    }
}
