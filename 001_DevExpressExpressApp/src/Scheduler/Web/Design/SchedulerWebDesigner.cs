/*
 * On initialization, copies embedded resources into the current project through a shared helper:
 * first the Aqua theme resources of this assembly, then the scheduler form resources of the loaded
 * scheduler assembly for the project's language. One list of added files is passed through both
 * steps and cleared between them.
 */
namespace DevExpress.ExpressApp.Scheduler.Web.Design
{
    using System;
    using System.Windows.Forms;
    using EnvDTE;
    using System.ComponentModel.Design;
    using System.Reflection;
    using System.ComponentModel;
    using EnvDTE80;
    using System.Collections.Generic;
    using DevExpress.ExpressApp.Design;

    /// <summary>
    /// Hidden from the Visual Studio toolbox.
    /// </summary>
    [ToolboxItem(false)]
    class SchedulerWebDesigner : XafModuleDesigner
    {
        private WebDesignerHelper webDesignerHelper;
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            webDesignerHelper = new WebDesignerHelper(this);
            List<String> addedFiles = new List<String>();
            Project project = webDesignerHelper.GetCurrentProject();
            // Theme files are taken from this designer's own assembly.
            webDesignerHelper.GetAddedFiles(GetType().Assembly, project, @"App_Themes.Aqua", addedFiles, @"DevExpress.ExpressApp.Scheduler.Web.Design.Resources.Aqua.Files");
            // Cleared so the forms step starts with an empty list.
            addedFiles.Clear();
            CopyResourceToWebSite(project, addedFiles, component);
        }

        private void CopyResourceToWebSite(Project project, List<String> addedFiles, IComponent component)
        {
            const String resourceDir = "DevExpress.ASPxSchedulerForms.";
            // The language string becomes part of the resource prefix, for example "Forms.X." for
            // language "X".
            string schedulerFormsDir = "Forms." + webDesignerHelper.GetCurrentLanguage(project) + ".";
            string schedulerAssemblyName = webDesignerHelper.GetModuleAssemblyName("DevExpress.Web.ASPxScheduler.v", component);
            // Assembly.Load throws if no assembly of that name resolves.
            Assembly asmWebScheduler = Assembly.Load(schedulerAssemblyName);
            webDesignerHelper.GetAddedFiles(asmWebScheduler, project, resourceDir, addedFiles, schedulerFormsDir);
            webDesignerHelper.CheckAddedFilesCore(project, resourceDir, addedFiles);
        }
    }
}
