/*
 * Property editor for a criteria string, edited through a button editor that works with a
 * CriteriaEditorHelper. Setup creates that helper once and refreshes its object space on every
 * call; the helper is then handed to each repository item and pointed at the current object on
 * each read. Setup therefore has to run before reads, repository items or MasterProperties use the
 * helper.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using DevExpress.ExpressApp.Editors;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.Accessibility;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.Editors {
    public class PopupCriteriaPropertyEditor : DXPropertyEditor, IComplexPropertyEditor, IDependentPropertyEditor {
        private CriteriaEditorHelper helper;
        protected override object CreateControlCore() {
            PopupCriteriaEdit ctrl = new PopupCriteriaEdit();
            return ctrl; 
        }
        
        protected override RepositoryItem CreateRepositoryItem() {
            return new RepositoryItemPopupCriteriaEdit();
        }
        protected override void SetRepositoryItemReadOnly(RepositoryItem item, bool readOnly) {
            // The helper is attached every time read-only state is applied, so each repository
            // item carries it.
            base.SetRepositoryItemReadOnly(item, readOnly);
            ((RepositoryItemPopupCriteriaEdit)item).Init(helper);
        }

        protected override void ReadValueCore() {
            base.ReadValueCore();
            helper.Owner = CurrentObject;
            // Editing is allowed only while the helper, now owned by the current object, reports a
            // filtered type.
            this.AllowEdit.SetItemValue("The data type is defined", !(helper.FilteredTypeInfo == null));
        }
        public PopupCriteriaPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        #region IComplexPropertyEditor Members

        public void Setup(IObjectSpace objectSpace, XafApplication application) {
            if (helper == null) {
                helper = new CriteriaEditorHelper(application, objectSpace, MemberInfo, this.ObjectTypeInfo);
            }
            helper.SetupObjectSpace(objectSpace);
        }
        #endregion
        #region IDependentPropertyEditor Members
        public IList<string> MasterProperties {
            // The editor depends on the member that holds the criteria object type, so a change to
            // that member refreshes this editor.
            get { return new string[] { helper.CriteriaObjectTypeMemberInfo.Name }; }
        }
        #endregion
    }
}
