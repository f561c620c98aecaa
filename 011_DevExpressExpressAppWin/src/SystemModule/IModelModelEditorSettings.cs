/*
 * Groups the model editor's saved state under a node persisted as ModelEditor. It has child nodes
 * for the editor control, search control, search controller and MRU edit, plus the window state,
 * maximized screen, position and size, each stored as a string.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [ModelPersistentName("ModelEditor")]
    [Browsable(false)]
    public interface IModelModelEditorSettings : IModelNode {
        IModelEditorControlSettings ModelEditorControl { get; }
        IModelSearchControlSettings SearchControl { get; }
        IModelSearchControllerSettings SearchController { get; }
        IModelMRUEditSettings MRUEdit { get; }
        string State { get; set; }
        string MaximizedOnScreen { get; set; }
        string X { get; set; }
        string Y { get; set; }
        string Width { get; set; }
        string Height { get; set; }
    }
}
