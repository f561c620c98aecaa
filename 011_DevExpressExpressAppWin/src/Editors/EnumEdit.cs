using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.ExpressApp.Win.Editors {
    /// <summary>
    /// Settings of the combo that edits an enum member: one item per value, valued by the enum
    /// value, with its caption and image. Registered, like the int variant, under EditorName.
    /// </summary>
    public class RepositoryItemEnumEdit : RepositoryItemImageComboBox {
        internal const string EditorName = "EnumEdit";
        internal static void Register() {
            if (!EditorRegistrationInfo.Default.Editors.Contains(EditorName)) {
                EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(EnumEdit),
                    typeof(RepositoryItemEnumEdit), typeof(DevExpress.XtraEditors.ViewInfo.ImageComboBoxEditViewInfo), new DevExpress.XtraEditors.Drawing.ImageComboBoxEditPainter(), true, EditImageIndexes.ComboBoxEdit, typeof(DevExpress.Accessibility.PopupEditAccessible)));
            }
        }
        static RepositoryItemEnumEdit() {
            Register();
        }
        public RepositoryItemEnumEdit() {
            TextEditStyle = TextEditStyles.HideTextEditor;
            ShowDropDown = ShowDropDown.SingleClick;
        }
        public RepositoryItemEnumEdit(Type enumType) : this() {
            Init(enumType);
        }
        public override string EditorTypeName {
            get { return EditorName; }
        }
        public void Init(Type enumType) {
            EnumImagesLoader loader = new EnumImagesLoader(enumType);
            Items.AddRange(loader.GetImageComboBoxItems());
            if (loader.Images.Images.Count > 0) {
                SmallImages = loader.Images;
            }
        }
    }
    [ToolboxItem(false)]
    public class EnumEdit : ImageComboBoxEdit {
        static EnumEdit() {
            RepositoryItemEnumEdit.Register();
        }
        public EnumEdit() {
        }
        public EnumEdit(Type enumType) {
            ((RepositoryItemEnumEdit)Properties).Init(enumType);
        }
        public override string EditorTypeName {
            get { return RepositoryItemEnumEdit.EditorName; }
        }
    }
}
