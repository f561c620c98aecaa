/*
 * Design-time designer for the pivot chart web module, hidden from the toolbox; when initialized
 * it gets the current Visual Studio project from a web designer helper and passes it the Aqua
 * theme resources, with App_Themes.Aqua as the target.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Reflection;
using EnvDTE;
using DevExpress.ExpressApp.Design;
using DevExpress.ExpressApp.Utils;

namespace DevExpress.ExpressApp.PivotChart.Web.Design {
    [ToolboxItem(false)]
    class PivotChartWebDesigner : XafModuleDesigner {
        private WebDesignerHelper webDesignerHelper;
        public override void Initialize(IComponent component) {
            base.Initialize(component);
            webDesignerHelper = new WebDesignerHelper(this);
            List<string> files = new List<string>();
            Project project = webDesignerHelper.GetCurrentProject();
            // The resource prefix is looked up in GetType().Assembly, so the Aqua resources must
            // be embedded in this designer's own assembly.
            webDesignerHelper.GetAddedFiles(GetType().Assembly, project, "App_Themes.Aqua", files, new string[] { "DevExpress.ExpressApp.PivotChart.Web.Design.Resources.Aqua" });
        }
    }
}
