// Stands in for the application framework's web property editor: a label showing the value of
// its property of the view's object.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Web.Editors {
    public class WebPropertyEditor : PropertyEditor {
        public WebPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) {
        }
        protected override object CreateControlCore() {
            return new Label { Text = Convert.ToString(DataBinder.Eval(CurrentObject, PropertyName)) };
        }
    }
}
