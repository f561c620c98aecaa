// Stands in for the application framework's editor descriptor: what a module registers to add a
// property or list editor.
namespace DevExpress.ExpressApp.Editors {
    public abstract class EditorDescriptor {
    }
}
