/*
 * A design-time designer for a module component that, once initialized, builds a web designer
 * helper around itself. It then asks that helper for the current project and calls GetAddedFiles
 * with this assembly, the Aqua theme folder name, a resource name prefix and a list that collects
 * results.
 */
using EnvDTE;
using System.Collections.Generic;
using DevExpress.ExpressApp.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;

namespace DevExpress.ExpressApp.Reports.Web.Design {
    [ToolboxItem(false)]
    public class ReportsWebDesigner : XafModuleDesigner {
        private WebDesignerHelper webDesignerHelper;
        public override void Initialize(IComponent component) {
            base.Initialize(component);
            webDesignerHelper = new DevExpress.ExpressApp.Design.WebDesignerHelper(this);
            List<string> resultNewFiles = new List<string>();
            Project currentProject = webDesignerHelper.GetCurrentProject();
            // GetType().Assembly is the assembly of the runtime type, so a derived designer would
            // pass its own assembly.
            webDesignerHelper.GetAddedFiles(GetType().Assembly, currentProject, "App_Themes.Aqua", resultNewFiles, "DevExpress.ExpressApp.Reports.Web.Design.Resources.Aqua");
        }
    }
}
