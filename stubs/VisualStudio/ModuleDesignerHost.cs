// Stands in for Visual Studio's component designer surface: it sites a component in a design
// container that serves the project item being designed, then creates the component's designer
// from its Designer attribute and initializes it, as Visual Studio does when a module is put on
// its designer.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using EnvDTE;

namespace VisualStudio {
    public class ModuleDesignerHost : Container {
        readonly ProjectItem designedItem;
        public ModuleDesignerHost(ProjectItem designedItem) {
            this.designedItem = designedItem;
        }
        public IDesigner Design(IComponent component) {
            Add(component);
            IDesigner designer = TypeDescriptor.CreateDesigner(component, typeof(IDesigner));
            designer.Initialize(component);
            return designer;
        }
        protected override object GetService(Type service) {
            return service == typeof(ProjectItem) ? designedItem : base.GetService(service);
        }
    }
}
