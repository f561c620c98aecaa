/*
 * Holds the keyboard shortcuts for column operations in a list view: the filter dropdown, sort
 * mode, grouping and moving between columns. Each shortcut is a string of key names joined by '+',
 * and each default is Control+Alt plus a letter or an arrow key.
 */
using System.ComponentModel;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelListViewShortcuts {
        [DefaultValue("Control+Alt+F")]
        [Description("Defines the shortcut which displays the filter dropdown for the currently selected column.")]
        string FilterShortcut { get; set; }
        [DefaultValue("Control+Alt+I")]
        [Description("Defines the shortcut which changes the sort mode of the currently selected column.")]
        string SortShortcut { get; set; }
        [DefaultValue("Control+Alt+T")]
        [Description("Defines the shortcut which groups or ungroups the data in the current List View by the currently selected column.")]
        string GroupShortcut { get; set; }
        /// <summary>
        /// Back and forward use the Left and Right arrows, so the pair moves the column selection
        /// in opposite directions.
        /// </summary>
        [DefaultValue("Control+Alt+Left")]
        [Description("Defines the shortcut which selects the previous column.")]
        string NavigateBackShortcut { get; set; }
        [DefaultValue("Control+Alt+Right")]
        [Description("Defines the shortcut which selects the next column.")]
        string NavigateForwardShortcut { get; set; }
    }
}
