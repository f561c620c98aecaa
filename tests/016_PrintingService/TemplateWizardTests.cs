using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualStudio.TemplateWizard;
using VisualStudio;
using Xunit;

namespace Tests.Framework.PrintingService {
    public class TemplateWizardTests : IDisposable {
        readonly string folder = Path.Combine(Path.GetTempPath(), "wizard-" + Guid.NewGuid().ToString("N"));
        public void Dispose() {
            if(Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        [Fact]
        public void TheDatabaseFileIsAddedOnlyWhereTheSolutionLacksIt() {
            FolderProject project = new FolderProject(Path.Combine(folder, "WebProject.csproj"));
            Directory.CreateDirectory(Path.Combine(folder, "App_Data"));
            File.WriteAllText(Path.Combine(folder, "ExportService.svc"), "");
            // Visual Studio creates the wizard by the name its template gives.
            IWizard wizard = (IWizard)Activator.CreateInstance(Type.GetType("DevExpress.Xpf.Printing.Service.ExportTemplateWizard, DevExpress.Xpf.Printing.Service", true));
            wizard.RunStarted(project.DTE, new Dictionary<string, string>(), WizardRunKind.AsNewProject, new object[0]);
            // Before any item is generated, the wizard has no project to look in.
            Assert.True(wizard.ShouldAddProjectItem("ExportService.mdb"));
            wizard.ProjectItemFinishedGenerating(project.DTE.Solution.FindProjectItem(Path.Combine(folder, "ExportService.svc")));
            Assert.True(wizard.ShouldAddProjectItem("ExportService.mdb"));
            File.WriteAllText(Path.Combine(folder, "App_Data", "ExportService.mdb"), "existing");
            Assert.False(wizard.ShouldAddProjectItem("exportservice.MDB"));
            Assert.True(wizard.ShouldAddProjectItem("Web.config"));
        }
    }
}
