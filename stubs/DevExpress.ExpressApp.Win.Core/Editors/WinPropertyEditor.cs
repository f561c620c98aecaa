// Stands in for the WinForms framework's property-editor base: a property editor whose control is a
// WinForms control, showing the property's value in the control's property that
// ControlBindingProperty names and writing that property's value back. Also the framework's lookup
// editor (for reference members), which nothing here makes.
using System;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.ExpressApp.Win.Editors {
    public abstract class WinPropertyEditor : PropertyEditor {
        protected WinPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) {
        }
        public string ControlBindingProperty { get; set; }
        public new Control Control {
            get { return (Control)base.Control; }
        }
        /// <summary>
        /// The binding property as the control's own class declares it (one that hides an inherited
        /// property of the same name wins).
        /// </summary>
        PropertyInfo BindingProperty {
            get {
                for(Type type = Control.GetType(); type != null; type = type.BaseType) {
                    PropertyInfo property = type.GetProperty(ControlBindingProperty, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                    if(property != null)
                        return property;
                }
                throw new InvalidOperationException(Control.GetType().Name + " has no property " + ControlBindingProperty + ".");
            }
        }
        protected override void ReadValueCore() {
            if(ControlBindingProperty != null)
                BindingProperty.SetValue(Control, PropertyValue);
        }
        protected override object GetControlValueCore() {
            return ControlBindingProperty != null ? BindingProperty.GetValue(Control) : PropertyValue;
        }
    }
    public class LookupEdit : BaseEdit {
        public LookupEdit(RepositoryItem item) : base(item) {
        }
    }
}
