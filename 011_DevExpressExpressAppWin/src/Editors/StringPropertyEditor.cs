using System;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.ExpressApp.Win.Editors {
    /// <summary>
    /// Text box for text members; also the prototype of in-place text editors.
    /// </summary>
    public class StringPropertyEditor : DXPropertyEditor {
        public StringPropertyEditor(Type objectType, IModelMemberViewItem model)
            : base(objectType, model) {
        }
        protected override object CreateControlCore() {
            return new TextEdit();
        }
        protected override RepositoryItem CreateRepositoryItem() {
            return new RepositoryItemTextEdit();
        }
    }
}
