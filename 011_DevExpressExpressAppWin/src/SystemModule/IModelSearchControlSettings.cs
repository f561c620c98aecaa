/*
 * Stores the search control's layout state as strings: the splitter position and schema
 * visibility, both hidden from property grids.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [Browsable(false)]
    public interface IModelSearchControlSettings : IModelNode {
        string SearchSplitterPosition { get; set; }
        string SchemaVisible { get; set; }
    }
}
