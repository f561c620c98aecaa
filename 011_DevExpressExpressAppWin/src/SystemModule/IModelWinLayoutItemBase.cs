/*
 * Adds a layout item's size constraints type to the model node, with SizeConstraintsType.Default
 * as the default value.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraLayout;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelWinLayoutItemBase : IModelNode {
        [Category("Behavior")]
        [Description("Specifies the current layout item size constraints type.")]
        [DefaultValue(SizeConstraintsType.Default)]
        SizeConstraintsType SizeConstraintsType { get; set; }
    }
}
