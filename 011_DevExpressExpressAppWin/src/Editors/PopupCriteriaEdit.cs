using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.ExpressApp.Win.Editors {
    /// <summary>
    /// Shows criteria as text; a click opens a dialog with a filter control over the criteria, for
    /// the type its settings' helper gives, whose OK writes the criteria back to EditValue.
    /// </summary>
    [ToolboxItem(false)]
    public class PopupCriteriaEdit : ButtonEdit {
        static PopupCriteriaEdit() {
            RepositoryItemPopupCriteriaEdit.Register();
        }
        public override string EditorTypeName {
            get { return RepositoryItemPopupCriteriaEdit.EditorName; }
        }
        public new RepositoryItemPopupCriteriaEdit Properties {
            get { return (RepositoryItemPopupCriteriaEdit)base.Properties; }
        }
        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            if (!Properties.ReadOnly) {
                ShowPopup();
            }
        }
        public void ShowPopup() {
            using (Form form = new Form { Text = "Criteria", Width = 500, Height = 350, StartPosition = FormStartPosition.CenterParent })
            using (XafFilterControl filterControl = new XafFilterControl(Properties.CriteriaEditorsHelper) { Dock = DockStyle.Fill }) {
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                filterControl.FilterString = EditValue as string;
                form.Controls.Add(filterControl);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog(this) == DialogResult.OK) {
                    EditValue = filterControl.FilterString;
                }
            }
        }
    }
}
