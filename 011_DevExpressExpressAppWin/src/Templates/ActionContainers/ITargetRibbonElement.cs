/*
 * Names the ribbon page and page category that an element targets, plus the category's read-only
 * color.
 */
using System.Drawing;

namespace DevExpress.ExpressApp.Win.Templates.ActionContainers {
    public interface ITargetRibbonElement {
        string TargetPageCaption { get; set; }
        string TargetPageCategoryCaption { get; set; }
        Color TargetPageCategoryColor { get; }
    }
}
