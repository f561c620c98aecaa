// Stands in for the application framework's module: a component that hands the application the
// business-class assemblies and the editor descriptors it adds.
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using DevExpress.ExpressApp.Editors;

namespace DevExpress.ExpressApp {
    public class ModuleBase : Component {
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
