// Stands in for the application framework's application: the host that sets its modules up and
// gathers the business-class assemblies and the editor descriptors they add.
using System.Collections.Generic;
using System.Reflection;
using DevExpress.ExpressApp.Editors;

namespace DevExpress.ExpressApp {
    public class XafApplication {
        public List<ModuleBase> Modules { get; } = new List<ModuleBase>();
        public List<Assembly> BusinessClassAssemblies { get; } = new List<Assembly>();
        public List<EditorDescriptor> EditorDescriptors { get; } = new List<EditorDescriptor>();
        public void Setup() {
            foreach(ModuleBase module in Modules)
                module.Setup(this);
        }
    }
}
