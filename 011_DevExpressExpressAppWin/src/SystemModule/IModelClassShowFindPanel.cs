/*
 * Adds a class-level default for whether that class's default list view shows the Find Panel.
 */
using System.ComponentModel;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelClassShowFindPanel {
        [Category("Behavior")]
        [Description("Specifies whether to display the Find Panel in the default List View.")]
        bool DefaultListViewShowFindPanel { get; set; }
    }
}
