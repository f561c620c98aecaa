// Stands in for the application framework's layout manager: lays a detail view's items out as
// its model's layout says, in the platform's controls.
using System.Collections.Generic;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Layout {
    public abstract class LayoutManager {
        public abstract object LayoutControls(IModelViewLayout layout, IList<ViewItem> items);
    }
}
