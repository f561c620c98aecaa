/*
 * Property editors that show an enumeration as a drop-down list, building a control for detail
 * views and a repository item for in-place editing. The base editor takes its list from the
 * member's own type, while the generic subclass takes it from TEnum and uses the integer-valued
 * edit.
 */
using System;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
namespace DevExpress.ExpressApp.Win.Editors {
    public class EnumPropertyEditor : DXPropertyEditor {
        protected override object CreateControlCore() {
            return new EnumEdit(MemberInfo.MemberType);
        }
        protected override RepositoryItem CreateRepositoryItem() {
            return new RepositoryItemEnumEdit(MemberInfo.MemberType);
        }
        public EnumPropertyEditor(Type objectType, IModelMemberViewItem model)
            : base(objectType, model) {
            ImmediatePostData = model.ImmediatePostData;
        }
        public new ComboBoxEdit Control {
            get { return (ComboBoxEdit)base.Control; }
        }
    }

    public class EnumIntPropertyEditor<TEnum> : EnumPropertyEditor {
        protected override object CreateControlCore() {
            // TEnum, not the member type, supplies the items, so the bound member can be an int
            // while the captions come from the enumeration.
            return new EnumIntEdit(typeof(TEnum));
        }
        protected override RepositoryItem CreateRepositoryItem() {
            return new RepositoryItemEnumIntEdit(typeof(TEnum));
        }
        public EnumIntPropertyEditor(Type objectType, IModelMemberViewItem model)
            : base(objectType, model) {
        }
    }
}
