/*
 * Sets the layout manager options for detail forms. These are whether end users may customize the
 * layout, the spacing between items and between items and borders, the gap that sets hidden-text
 * groups apart, the tab border indent, the text-to-control gap, and the default text alignment for
 * items and groups.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraLayout;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelWinLayoutManagerOptions : IModelNode {
        [Category("Behavior")]
        [DefaultValue(true)]
        [Description("Specifies whether an end-user can customize a View Items layout on a detail form.")]
        bool CustomizationEnabled { get; set; }
        /// <summary>
        /// Item-to-item spacing defaults to 4 vertically but 10 horizontally.
        /// </summary>
        [Category("Layout")]
        [DefaultValue(4)]
        [Description("Specifies the vertical spacing between adjacent Layout Items.")]
        int ItemToItemVerticalDistance { get; set; }
        [Category("Layout")]
        [DefaultValue(10)]
        [Description("Specifies the horizontal spacing between adjacent Layout Items.")]
        int ItemToItemHorizontalDistance { get; set; }
        /// <summary>
        /// The border indents default to 10 on both axes. They have no effect on groups with hidden
        /// text, which InvisibleGroupVerticalDistance sets apart from regular groups instead.
        /// </summary>
        [Category("Layout")]
        [DefaultValue(10)]
        [Description("Specifies the vertical indents between the following layout elements:" +
           "1. A Layout Group's horizontal borders and the Layout Items contained in the Group. Has no effect on Layout Groups with hidden text." +
           "2. A Layout Group's horizontal borders and the Detail View's edges.")]
        int ItemToBorderVerticalDistance { get; set; }
        [Category("Layout")]
        [DefaultValue(10)]
        [Description("Specifies the horizontal indents between the following layout elements:" +
           "1. A Layout Group's vertical borders and the Layout Items contained in the Group. Has no effect on Layout Groups with hidden text." +
           "2. A Layout Group's vertical borders and the Detail View's edges.")]
        int ItemToBorderHorizontalDistance { get; set; }
        [Category("Layout")]
        [DefaultValue(10)]
        [Description("Specifies the vertical spacing that segregates a Layout Group with hidden text from regular Layout Groups.")]
        int InvisibleGroupVerticalDistance { get; set; }
        /// <summary>
        /// The tab border indent defaults to 2, smaller than the other border indents.
        /// </summary>
        [Category("Layout")]
        [DefaultValue(2)]
        [Description("Specifies the indents between a tabbed group's edges and Layout Items contained in the group's tabbed pages.")]
        int ItemToTabBorderDistance { get; set; }
        /// <summary>
        /// The gap between an item's text region and its control defaults to 5.
        /// </summary>
        [Category("Layout")]
        [DefaultValue(5)]
        [Description("Specifies the distance between the text regions of layout items and the corresponding controls.")]
        int TextToControlDistance { get; set; }
        /// <summary>
        /// These two alignment defaults match the TextAlignMode defaults in IModelWinLayoutItem and
        /// IModelWinLayoutGroup, which are both UseParentOptions.
        /// </summary>
        [Category("Layout")]
        [DefaultValue(TextAlignModeItem.UseParentOptions)]
        [Description("Specifies the default alignment settings of layout items' controls.")]
        TextAlignModeItem TextAlignModeItem { get; set; }
        [Category("Layout")]
        [DefaultValue(TextAlignModeGroup.UseParentOptions)]
        [Description("Specifies the default alignment settings of the controls displayed in layout groups.")]
        TextAlignModeGroup TextAlignModeGroup { get; set; }
    }
}
