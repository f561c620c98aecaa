/*
 * Stores a list view's combined column filter as a criteria string, along with a hidden flag that
 * records whether that filter is enabled.
 */
using System.ComponentModel;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelListViewWin {
        [Category("Behavior")]
        [Description("Specifies the current filter criteria which represent a combination of the GridListEditor individual columns' filters.")]
        string ActiveFilterString { get; set; }
        [Browsable(false)]
        bool IsActiveFilterEnabled { get; set; }
    }
}
