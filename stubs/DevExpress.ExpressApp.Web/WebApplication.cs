// Stands in for the application framework's web application: list views get the grid list
// editor, detail views a web property editor for each item and the web layout manager.
using System;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Web.Editors;
using DevExpress.ExpressApp.Web.Editors.ASPx;
using DevExpress.ExpressApp.Web.Layout;

namespace DevExpress.ExpressApp.Web {
    public class WebApplication : XafApplication {
        protected override ListEditor CreateListEditor(IModelListView model) {
            return new ASPxGridListEditor(model);
        }
        protected override ViewItem CreateDetailViewItem(IModelViewItem model, Type objectType) {
            return new WebPropertyEditor(objectType, (IModelMemberViewItem)model);
        }
        protected override LayoutManager CreateLayoutManager() {
            return new WebLayoutManager();
        }
    }
}
