using System;
using System.Collections.Generic;
using System.IO;
using EnvDTE;
using Microsoft.VisualStudio.TemplateWizard;
using VisualStudio;

// Does Visual Studio's part for the printing service's project template: creates the template's
// wizard by name, as the template names it, and makes its callbacks while it generates the
// template's items into the web project whose project file is named on the command line (its
// folder holds the project's own web.config). Prints what the wizard let it add, then what the
// wizard did to web.config, or where the runtime stopped it.
//   mono PrintingServiceWizardExample.exe /tmp/printing/WebProject.csproj [Export|Report]
class Program {
    static int Main(string[] args) {
        if(args.Length == 0) {
            Console.WriteLine("usage: PrintingServiceWizardExample path/to/WebProject.csproj [Export|Report]");
            return 1;
        }
        string service = args.Length > 1 ? args[1] : "Export";
        FolderProject project = new FolderProject(args[0]);
        IWizard wizard = (IWizard)Activator.CreateInstance(Type.GetType(
            "DevExpress.Xpf.Printing.Service." + service + "TemplateWizard, DevExpress.Xpf.Printing.Service", true));
        wizard.RunStarted(project.DTE, new Dictionary<string, string> { { "$safeprojectname$", project.Name } }, WizardRunKind.AsNewProject, new object[0]);
        // The template's items: the service file, then its database under App_Data (here an empty
        // file stands for the template's database).
        string[] items = { service + "Service.svc", Path.Combine("App_Data", service + "Service.mdb") };
        foreach(string item in items) {
            string path = Path.Combine(project.Directory, item);
            if(!wizard.ShouldAddProjectItem(Path.GetFileName(item))) {
                Console.WriteLine("Kept the existing {0}", item);
                continue;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, item.EndsWith(".svc") ? "<%@ ServiceHost Service=\"" + service + "Service\" %>\n" : "");
            Console.WriteLine("Added {0}", item);
            ProjectItem projectItem = project.DTE.Solution.FindProjectItem(path);
            wizard.ProjectItemFinishedGenerating(projectItem);
        }
        wizard.ProjectFinishedGenerating(project);
        try {
            wizard.RunFinished();
            Console.WriteLine("web.config now reads:");
            Console.WriteLine(File.ReadAllText(Path.Combine(project.Directory, "web.config")));
        } catch(MissingMethodException e) {
            // Mono's System.ServiceModel configuration lacks a member the service step calls.
            Console.WriteLine("The runtime stopped the wizard before web.config was saved: {0}", e.Message);
            Console.WriteLine(e.StackTrace);
        }
        return 0;
    }
}
