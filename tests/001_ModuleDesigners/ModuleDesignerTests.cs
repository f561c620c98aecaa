using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using DevExpress.ExpressApp;
using VisualStudio;
using Xunit;

namespace Tests.Framework.Designers {
    // Modules as the framework's own name their designers; each refers to the web control whose
    // assembly holds its forms.
    [Designer("DevExpress.ExpressApp.Scheduler.Web.Design.SchedulerWebDesigner, DevExpress.ExpressApp.Scheduler.Web")]
    class SchedulerModule : ModuleBase {
        static readonly Type editorControl = typeof(DevExpress.Web.ASPxScheduler.ASPxScheduler);
    }
    [Designer("DevExpress.ExpressApp.HtmlPropertyEditor.Web.Design.HtmlPropertyEditorAspNetModuleDesigner, DevExpress.ExpressApp.HtmlPropertyEditor.Web")]
    class HtmlPropertyEditorModule : ModuleBase {
        static readonly Type editorControl = typeof(DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor);
    }

    public class ModuleDesignerTests : IDisposable {
        readonly string folder = Path.Combine(Path.GetTempPath(), "designers-" + Guid.NewGuid().ToString("N"));
        public void Dispose() {
            if(Directory.Exists(folder)) Directory.Delete(folder, true);
        }
        string[] Design(ModuleBase module, string projectFile) {
            FolderProject project = new FolderProject(Path.Combine(folder, projectFile));
            using(ModuleDesignerHost host = new ModuleDesignerHost(new FolderProjectItem(project, Path.Combine(folder, "Module.cs"))))
                host.Design(module);
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .Select(file => file.Substring(folder.Length + 1).Replace('\\', '/')).OrderBy(file => file, StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void SchedulerDesignerCopiesTheThemeAndTheFormsOfTheProjectsLanguage() {
            Assert.Equal(new[] { "App_Themes/Aqua/Scheduler.skin", "DevExpress/ASPxSchedulerForms/AppointmentForm.ascx" },
                Design(new SchedulerModule(), "WebApp.vbproj"));
            Assert.Contains("Language=\"VB\"", File.ReadAllText(Path.Combine(folder, "DevExpress/ASPxSchedulerForms/AppointmentForm.ascx")));
        }

        [Fact]
        public void HtmlEditorDesignerCopiesEachFormFileOnceUnderOverlappingPrefixes() {
            Assert.Equal(new[] { "App_Themes/Aqua/HtmlPropertyEditor.skin", "DevExpress/ASPxHtmlEditorForms/InsertImageForm.ascx",
                "DevExpress/ASPxHtmlEditorForms/InsertImageForm.ascx.designer.cs" },
                Design(new HtmlPropertyEditorModule(), "WebApp.csproj"));
        }
    }
}
