// Stands in for the application framework's application: the host that sets its modules up (with
// the modules they require), gathers the business-class assemblies and the editor descriptors they
// add, builds the application model from the modules' model extensions, the business classes and
// the application's own model differences (XML), and creates views and the frames that show them
// with the modules' controllers; the complex property editors of a detail view are set up with
// its object space, and an item the platform makes no editor for is left out. Which list editor, view items and layout manager a view gets is the
// platform's part (see WebApplication), with the editor factory that makes property editors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Templates;

namespace DevExpress.ExpressApp {
    public class XafApplication {
        public List<ModuleBase> Modules { get; } = new List<ModuleBase>();
        public List<Assembly> BusinessClassAssemblies { get; } = new List<Assembly>();
        public List<EditorDescriptor> EditorDescriptors { get; } = new List<EditorDescriptor>();
        /// <summary>
        /// The application's model differences: an Application element with the views (list views
        /// with their columns, detail views with their items and layout) and what modules add.
        /// </summary>
        public string ModelDifferences { get; set; }
        public IModelApplication Model { get; private set; }
        public EditorFactory EditorFactory { get; set; } = new EditorFactory();
        public void Setup() {
            for(int i = 0; i < Modules.Count; i++)
                foreach(Type required in Modules[i].RequiredModuleTypes)
                    if(!Modules.Any(module => module.GetType() == required))
                        Modules.Add((ModuleBase)Activator.CreateInstance(required));
            foreach(ModuleBase module in Modules)
                module.Setup(this);
            Model = ModelApplicationCreator.Create(Modules, BusinessClassAssemblies, ModelDifferences, EditorDescriptors);
        }
        public ListView CreateListView(string viewId, IList collection) {
            IModelListView model = (IModelListView)Model.Views[viewId];
            return new ListView(model, CreateListEditor(model), collection);
        }
        public DetailView CreateDetailView(string viewId, object currentObject) {
            return CreateDetailView(null, viewId, currentObject);
        }
        public DetailView CreateDetailView(IObjectSpace objectSpace, string viewId, object currentObject) {
            IModelDetailView model = (IModelDetailView)Model.Views[viewId];
            List<ViewItem> items = new List<ViewItem>();
            foreach(IModelViewItem item in model.Items)
                items.Add(CreateDetailViewItem(item, model.ModelClass.TypeInfo.Type));
            items.RemoveAll(item => item == null);
            foreach(IComplexPropertyEditor editor in items.OfType<IComplexPropertyEditor>())
                editor.Setup(objectSpace, this);
            return new DetailView(model, currentObject, items, CreateLayoutManager());
        }
        /// <summary>
        /// A frame with one of each controller that the modules' assemblies declare.
        /// </summary>
        public Frame CreateFrame(IFrameTemplate template) {
            IEnumerable<Type> controllerTypes = Modules.Select(module => module.GetType().Assembly).Distinct()
                .SelectMany(assembly => assembly.GetExportedTypes())
                .Where(type => typeof(Controller).IsAssignableFrom(type) && !type.IsAbstract && !type.ContainsGenericParameters
                    && type.GetConstructor(Type.EmptyTypes) != null);
            return new Frame(template, controllerTypes.Select(type => (Controller)Activator.CreateInstance(type)));
        }
        protected virtual ListEditor CreateListEditor(IModelListView model) {
            return null;
        }
        protected virtual ViewItem CreateDetailViewItem(IModelViewItem model, Type objectType) {
            return null;
        }
        protected virtual LayoutManager CreateLayoutManager() {
            return null;
        }
    }
}
