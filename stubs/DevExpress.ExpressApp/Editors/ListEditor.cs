// Stands in for the application framework's list editor: the platform's control that shows a
// list view's collection and the object focused in it.
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Editors {
    public abstract class ListEditor {
        protected ListEditor(IModelListView model) {
            Model = model;
        }
        public IModelListView Model { get; }
        public object DataSource { get; set; }
        public object FocusedObject { get; set; }
        public abstract object CreateControls();
    }
}
