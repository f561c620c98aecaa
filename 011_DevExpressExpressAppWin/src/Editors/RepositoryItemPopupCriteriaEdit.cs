/*
 * Repository item behind the popup criteria button editor, registered under the name of
 * PopupCriteriaEdit with the button edit view info and painter. It holds the CriteriaEditorHelper
 * passed to Init so the editor can reach it, and Assign carries the helper over when the item is
 * copied.
 */
using System;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.ExpressApp.Editors;
using DevExpress.XtraEditors.Registrator;


namespace DevExpress.ExpressApp.Win.Editors {
    public class RepositoryItemPopupCriteriaEdit : RepositoryItemButtonEdit {
        CriteriaEditorHelper criteriaEditorsHelper;
        protected internal static void Register() {
            if (!EditorRegistrationInfo.Default.Editors.Contains(EditorName)) {
                EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(PopupCriteriaEdit),
                    typeof(RepositoryItemPopupCriteriaEdit), typeof(ButtonEditViewInfo), new ButtonEditPainter(), true, EditImageIndexes.ButtonEdit, typeof(DevExpress.Accessibility.ButtonEditAccessible)));
            }
        }
        protected internal static string EditorName {
            get { return typeof(PopupCriteriaEdit).Name; }
        }
        static RepositoryItemPopupCriteriaEdit() {
            Register();
        }
        public RepositoryItemPopupCriteriaEdit() {
            // Only the buttons show; the text box is hidden.
            this.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor; 
        }
        public override void Assign(RepositoryItem item) {
            base.Assign(item);
            // The source must be of this type; any other item type makes the cast throw.
            RepositoryItemPopupCriteriaEdit edit = (RepositoryItemPopupCriteriaEdit)item;
            Init(edit.criteriaEditorsHelper);
        }
        public override string EditorTypeName {
            get {
                return EditorName;
            }
        }
        public void Init(CriteriaEditorHelper helper) {
           criteriaEditorsHelper = helper;
        }
        public CriteriaEditorHelper CriteriaEditorsHelper {
            get { return criteriaEditorsHelper; }
        }
    }
}
