// Stands in for the application framework's views: a view made from its model node, whose
// controls are created on demand (telling its controllers); a list view shows a collection in its
// list editor, a detail view shows one object's view items laid out by its layout manager and,
// when an editor writes its property, re-reads the editors that depend on it (all the others when
// the editor posts its data immediately).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp {
    public abstract class View {
        protected View(IModelView model) {
            Model = model;
        }
        public IModelView Model { get; }
        public object Control { get; private set; }
        public event EventHandler ControlsCreated;
        public object CreateControls() {
            Control = CreateControlsCore();
            ControlsCreated?.Invoke(this, EventArgs.Empty);
            return Control;
        }
        protected abstract object CreateControlsCore();
    }
    public abstract class ObjectView : View {
        protected ObjectView(IModelObjectView model) : base(model) {
            ObjectTypeInfo = model.ModelClass.TypeInfo;
        }
        public ITypeInfo ObjectTypeInfo { get; }
        public abstract object CurrentObject { get; }
    }
    public class ListView : ObjectView {
        public ListView(IModelListView model, ListEditor editor, IList collection) : base(model) {
            Editor = editor;
            Editor.DataSource = collection;
        }
        public new IModelListView Model {
            get { return (IModelListView)base.Model; }
        }
        public ListEditor Editor { get; }
        /// <summary>
        /// Raised when the view gets another list editor; a view keeps the one it is made with.
        /// </summary>
        public event EventHandler EditorChanged;
        public override object CurrentObject {
            get { return Editor.FocusedObject; }
        }
        protected override object CreateControlsCore() {
            return Editor.CreateControls();
        }
    }
    public class DetailView : ObjectView {
        readonly object currentObject;

        public DetailView(IModelDetailView model, object currentObject, IList<ViewItem> items, LayoutManager layoutManager) : base(model) {
            this.currentObject = currentObject;
            Items = items;
            LayoutManager = layoutManager;
            foreach(ViewItem item in items)
                item.CurrentObject = currentObject;
            foreach(PropertyEditor editor in items.OfType<PropertyEditor>())
                editor.ControlValueChanged += (sender, e) => {
                    foreach(PropertyEditor dependent in items.OfType<PropertyEditor>())
                        if(editor.ImmediatePostData && dependent != editor
                            || dependent is IDependentPropertyEditor && ((IDependentPropertyEditor)dependent).MasterProperties.Contains(editor.PropertyName))
                            dependent.ReadValue();
                };
        }
        public new IModelDetailView Model {
            get { return (IModelDetailView)base.Model; }
        }
        public IList<ViewItem> Items { get; }
        public LayoutManager LayoutManager { get; }
        public override object CurrentObject {
            get { return currentObject; }
        }
        protected override object CreateControlsCore() {
            foreach(ViewItem item in Items)
                item.CreateControl();
            return LayoutManager.LayoutControls(Model.Layout, Items);
        }
    }
}
