/*
 * Stores the search controller's selected nodes as one string, hidden from property grids.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [Browsable(false)]
    public interface IModelSearchControllerSettings : IModelNode {
        string SelectedNodes { get; set; }
    }
}
