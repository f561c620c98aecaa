/*
 * Adds a text alignment setting to layout items in the model. The default, UseParentOptions, takes
 * the item's alignment from its parent's options.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraLayout;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelWinLayoutItem : IModelLayoutElementWithCaptionOptions {
        [Category("Behavior")]
        [DefaultValue(TextAlignModeItem.UseParentOptions)]
        [Description("Specifies the alignment settings of the layout item's control.")]
        TextAlignModeItem TextAlignMode { get; set; }
    }
}
