/*
 * Image combo box editors that list an enumeration's values with their captions and images,
 * storing either the enum value or its integer. EnumImagesLoader walks an EnumDescriptor once,
 * collecting images into one collection and building one combo item per value; EnumIntImagesLoader
 * changes only the stored value. RepositoryItemEnumIntEdit and EnumIntEdit register as a pair
 * under one editor name, fill themselves from a loader, and open their drop-down on a single click
 * with the text box hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Registrator;
using DevExpress.ExpressApp.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
namespace DevExpress.ExpressApp.Win.Editors {
    public class RepositoryItemEnumIntEdit : RepositoryItemImageComboBox {
        internal const string EditorName = "EnumIntEdit";
        internal static void Register() {
            // The Contains check means registration happens once, whichever of the two static
            // constructors runs first.
            if (!EditorRegistrationInfo.Default.Editors.Contains(EditorName)) {
                EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(EnumIntEdit),
                    typeof(RepositoryItemEnumIntEdit), typeof(DevExpress.XtraEditors.ViewInfo.ImageComboBoxEditViewInfo), new DevExpress.XtraEditors.Drawing.ImageComboBoxEditPainter(), true, EditImageIndexes.ComboBoxEdit, typeof(DevExpress.Accessibility.PopupEditAccessible)));
            }
        }
        public override string EditorTypeName {
            get { return EditorName; }
        }
        static RepositoryItemEnumIntEdit() {
            Register();
        }
        public void Init(Type type) { 
            EnumImagesLoader loader = new EnumIntImagesLoader(type);
            Items.AddRange(loader.GetImageComboBoxItems()); 
            // SmallImages is replaced only when at least one value has an image.
            if (loader.Images.Images.Count > 0) {
                SmallImages = loader.Images;
            }
        }
        public RepositoryItemEnumIntEdit(Type type) : this() {
            Init(type);
        }
        public RepositoryItemEnumIntEdit() {
            TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
        }
    }
    public class EnumImagesLoader {
        private DevExpress.Utils.ImageCollection imageCollection;
        private List<ImageComboBoxItem> comboboxItems;
        protected virtual object GetEnumValue(object value) {
            return value;
        }
        public EnumImagesLoader(Type enumType) {
            EnumDescriptor enumDescriptor = new EnumDescriptor(enumType);
            imageCollection = new DevExpress.Utils.ImageCollection();
            comboboxItems = new List<ImageComboBoxItem>(enumDescriptor.Values.Length);
            foreach (object enumValue in enumDescriptor.Values) {
                ImageInfo imageInfo = enumDescriptor.GetImageInfo(enumValue);
                // An index of -1 marks a value with no image.
                int imageIndex = -1;
                if (!imageInfo.IsEmpty) {
                    imageCollection.AddImage(imageInfo.Image);
                    if (imageCollection.Images.Count == 1) {
                        // The first image added decides the image size for the whole collection.
                        imageCollection.ImageSize = imageInfo.Image.Size;
                    }
                    // The index is the position just added: for A without an image and B and C
                    // with images, the items get -1, 0 and 1.
                    imageIndex = imageCollection.Images.Count - 1;
                }
                comboboxItems.Add(new ImageComboBoxItem(enumDescriptor.GetCaption(enumValue), GetEnumValue(enumValue), imageIndex));
            }
        }
        public DevExpress.Utils.ImageCollection Images {
            get { return imageCollection; }
        }
        public ImageComboBoxItem[] GetImageComboBoxItems() {
            return comboboxItems.ToArray();
        }
    }
    public class EnumIntImagesLoader : EnumImagesLoader {
        protected override object GetEnumValue(object value) {
            // Items store the integer, so the edit value matches an integer-typed property.
            return (int)value;
        }
        public EnumIntImagesLoader(Type enumType) : base(enumType) { }
    }
    [ToolboxItem(false)]
    public class EnumIntEdit : ImageComboBoxEdit {
        static EnumIntEdit() {
            RepositoryItemEnumIntEdit.Register();
        }
        public EnumIntEdit() {
            Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // Without a type no items are loaded, and the control starts read-only with a standard
            // text box.
            Properties.ReadOnly = true;
        }
        public EnumIntEdit(Type type) {
            // Properties is cast to RepositoryItemEnumIntEdit, the item type that registration
            // pairs with this editor name.
            this.Height = 19;
            ((RepositoryItemEnumIntEdit)Properties).Init(type);
        }
        public override string EditorTypeName {
            get { return RepositoryItemEnumIntEdit.EditorName; }
        }
    }
}
