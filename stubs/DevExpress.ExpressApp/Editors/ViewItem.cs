// Stands in for the application framework's view items: an item of a detail view with its
// control; a property editor shows one property of the view's object and can be hidden.
using System;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Editors {
    public abstract class ViewItem {
        protected ViewItem(Type objectType, string id) {
            ObjectType = objectType;
            Id = id;
        }
        public Type ObjectType { get; }
        public string Id { get; }
        public object CurrentObject { get; set; }
        public object Control { get; private set; }
        public void CreateControl() {
            Control = CreateControlCore();
        }
        protected abstract object CreateControlCore();
    }
    public enum ViewItemVisibility { Show, Hide }
    public interface IAppearanceVisibility {
        ViewItemVisibility Visibility { get; set; }
    }
    public abstract class PropertyEditor : ViewItem, IAppearanceVisibility {
        protected PropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model.Id) {
            Model = model;
        }
        public IModelMemberViewItem Model { get; }
        public string PropertyName {
            get { return Model.PropertyName; }
        }
        public ViewItemVisibility Visibility { get; set; }
    }
}
