// Stands in for the application framework's view items: an item of a detail view with its
// control; a property editor shows one property of the view's object in its control, reads the
// value into it when the control is made and when the object changes, writes the control's value
// back when it changes, can be hidden, and follows whether it may edit (AllowEdit).
using System;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
namespace DevExpress.ExpressApp.Editors {
    public abstract class ViewItem : IDisposable {
        object currentObject;
        protected ViewItem(Type objectType, string id) {
            ObjectType = objectType;
            Id = id;
        }
        public Type ObjectType { get; }
        public string Id { get; }
        public object CurrentObject {
            get { return currentObject; }
            set {
                currentObject = value;
                OnCurrentObjectChanged();
            }
        }
        public object Control { get; private set; }
        public void CreateControl() {
            Control = CreateControlCore();
            OnControlCreated();
        }
        protected abstract object CreateControlCore();
        protected virtual void OnControlCreated() {
        }
        protected virtual void OnCurrentObjectChanged() {
        }
        public void Dispose() {
            Dispose(true);
        }
        /// <summary>
        /// Disposes the control, if it can be.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if(disposing)
                (Control as IDisposable)?.Dispose();
        }
    }
    public enum ViewItemVisibility { Show, Hide }
    public interface IAppearanceVisibility {
        ViewItemVisibility Visibility { get; set; }
    }
    public abstract class PropertyEditor : ViewItem, IAppearanceVisibility {
        protected PropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model.Id) {
            Model = model;
            ObjectTypeInfo = XafTypesInfo.Instance.FindTypeInfo(objectType);
            MemberInfo = ObjectTypeInfo.FindMember(model.PropertyName);
            AllowEdit.Changed += (sender, e) => OnAllowEditChanged();
        }
        public IModelMemberViewItem Model { get; }
        public string PropertyName {
            get { return Model.PropertyName; }
        }
        public ITypeInfo ObjectTypeInfo { get; }
        public IMemberInfo MemberInfo { get; }
        public ViewItemVisibility Visibility { get; set; }
        public BoolList AllowEdit { get; } = new BoolList();
        public bool ImmediatePostData { get; set; }
        /// <summary>
        /// Raised once the control's value has been written to the object.
        /// </summary>
        public event EventHandler ControlValueChanged;
        bool reading;
        /// <summary>
        /// A change of the control's value while it is read is not written back.
        /// </summary>
        public void ReadValue() {
            if(Control == null)
                return;
            reading = true;
            try {
                ReadValueCore();
            }
            finally {
                reading = false;
            }
        }
        /// <summary>
        /// Puts the value of the property of the current object into the control.
        /// </summary>
        protected virtual void ReadValueCore() {
        }
        /// <summary>
        /// The control's value, to be written to the property.
        /// </summary>
        protected virtual object GetControlValueCore() {
            return null;
        }
        public object PropertyValue {
            get { return CurrentObject == null ? null : MemberInfo.GetValue(CurrentObject); }
        }
        public void WriteValue() {
            if(CurrentObject != null && Control != null)
                MemberInfo.SetValue(CurrentObject, GetControlValueCore());
        }
        protected virtual void OnControlValueChanged() {
            if(reading)
                return;
            WriteValue();
            ControlValueChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void OnAllowEditChanged() {
        }
        protected override void OnControlCreated() {
            base.OnControlCreated();
            ReadValue();
        }
        protected override void OnCurrentObjectChanged() {
            base.OnCurrentObjectChanged();
            ReadValue();
        }
    }
}
