/*
 * Lets a grid list editor adjust the popup menu that a grid view is about to show.
 */
namespace DevExpress.ExpressApp.Win.Editors {
    using DevExpress.XtraGrid.Views.Grid;

    public interface IGridListEditorTestable {
        void CustomizeGridMenu(PopupMenuShowingEventArgs e);
    }
}
