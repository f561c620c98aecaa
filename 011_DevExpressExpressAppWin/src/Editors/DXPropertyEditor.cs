using System;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.ExpressApp.Win.Editors {
    /// <summary>
    /// Property editor whose control carries the value as EditValue, with its settings in a
    /// repository item; the same settings serve in-place editing. The settings are read-only while
    /// AllowEdit is false.
    /// </summary>
    public abstract class DXPropertyEditor : WinPropertyEditor, IInplaceEditSupport {
        protected DXPropertyEditor(Type objectType, IModelMemberViewItem model)
            : base(objectType, model) {
            ControlBindingProperty = "EditValue";
        }
        protected abstract RepositoryItem CreateRepositoryItem();
        protected virtual void SetRepositoryItemReadOnly(RepositoryItem item, bool readOnly) {
            item.ReadOnly = readOnly;
        }
        protected override void OnControlCreated() {
            IEditValue editor = (IEditValue)Control;
            editor.EditValueChanged += (sender, e) => OnControlValueChanged();
            SetRepositoryItemReadOnly(editor.Properties, !AllowEdit);
            base.OnControlCreated();
        }
        protected override void OnAllowEditChanged() {
            base.OnAllowEditChanged();
            if (Control != null) {
                SetRepositoryItemReadOnly(((IEditValue)Control).Properties, !AllowEdit);
            }
        }
        RepositoryItem IInplaceEditSupport.CreateRepositoryItem() {
            RepositoryItem item = CreateRepositoryItem();
            SetRepositoryItemReadOnly(item, !AllowEdit);
            return item;
        }
    }
}
