/*
 * Designer that, when the module component is initialized, adds embedded resource files to the
 * current Visual Studio project. It first adds theme skin files from this assembly, then HTML
 * editor form files from a web control assembly whose name is resolved from the component. The
 * helper created in Initialize is shared and must exist before CopyResourceToWebSite runs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using DevExpress.ExpressApp.Design;
using EnvDTE;

namespace DevExpress.ExpressApp.HtmlPropertyEditor.Web.Design
{
    [ToolboxItem(false)]
    class HtmlPropertyEditorAspNetModuleDesigner : XafModuleDesigner
    {
        private WebDesignerHelper webDesignerHelper;
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            this.webDesignerHelper = new WebDesignerHelper(this);

            List<string> addedFiles = new List<string>();
            Project project = this.webDesignerHelper.GetCurrentProject();
            this.webDesignerHelper.GetAddedFiles(this.GetType().Assembly, project, "App_Themes.Aqua", addedFiles, new string[] { "DevExpress.ExpressApp.HtmlPropertyEditor.Web.Design.Skin" });

            // Cleared so that the later check sees only the form files gathered by the second
            // pass, not the skin files.
            addedFiles.Clear();
            this.CopyResourceToWebSite(project, addedFiles, component);
        }
        private void CopyResourceToWebSite(Project project, List<string> addedFiles, IComponent component)
        {
            string resourceFilePrefix = "DevExpress.ASPxHtmlEditorForms.";
            // The project's language picks which resource subfolder is taken, for both the forms
            // and their designers.
            string resourceNamespace = "Forms." + this.webDesignerHelper.GetCurrentLanguage(project) + ".";
            string resourceDesignerNamespace = "Forms." + this.webDesignerHelper.GetCurrentLanguage(project) + ".Designers.";
            string assemblyName = this.webDesignerHelper.GetModuleAssemblyName("DevExpress.Web.ASPxHtmlEditor.v", component);
            // Assembly.Load throws if the name cannot be resolved, and the exception leaves
            // Initialize.
            Assembly resourceWebControlAssembly = Assembly.Load(assemblyName);
            this.webDesignerHelper.GetAddedFiles(resourceWebControlAssembly, project, resourceFilePrefix, addedFiles, new string[] { resourceNamespace, resourceDesignerNamespace });

            this.webDesignerHelper.CheckAddedFilesCore(project, resourceFilePrefix, addedFiles);
        }
    }
}
