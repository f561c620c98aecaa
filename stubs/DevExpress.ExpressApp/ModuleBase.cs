// Stands in for the application framework's module: a component that hands the application the
// business-class assemblies and the editor descriptors it adds, names the modules it needs and
// extends the application model's interfaces.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp {
    public class ModuleBase : Component {
        /// <summary>
        /// The modules the application loads with this one (an instance of each type it lacks).
        /// </summary>
        public List<Type> RequiredModuleTypes { get; } = new List<Type>();
        public bool AutomaticCollectDomainComponents { get; set; } = true;
        public virtual void ExtendModelInterfaces(ModelInterfaceExtenders extenders) {
        }
        protected virtual void RegisterEditorDescriptors(List<EditorDescriptor> editorDescriptors) {
        }
        protected virtual IList<Assembly> GetAdditionalBusinessClassAssemblies() {
            return new Assembly[0];
        }
        internal void Setup(XafApplication application) {
            application.BusinessClassAssemblies.AddRange(GetAdditionalBusinessClassAssemblies());
            RegisterEditorDescriptors(application.EditorDescriptors);
        }
    }
}
