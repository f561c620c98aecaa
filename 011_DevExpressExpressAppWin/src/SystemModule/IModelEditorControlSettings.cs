/*
 * Holds model editor control state as strings: the splitter positions, search visibility and the
 * focused object, all hidden from property grids.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [Browsable(false)]
    public interface IModelEditorControlSettings : IModelNode {
        string SplitterPosition { get; set; }
        string PropetrySplitterPosition { get; set; }
        string SearchControllVisible { get; set; }
        string FocusedObject { get; set; }
    }
}
