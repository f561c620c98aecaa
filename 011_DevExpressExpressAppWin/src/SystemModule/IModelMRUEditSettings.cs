/*
 * Keeps the items of an MRU edit in a single string, hidden from property grids.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [Browsable(false)]
    public interface IModelMRUEditSettings : IModelNode {
        string Items { get; set; }
    }
}
