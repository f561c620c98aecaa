using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using DevExpress.ExpressApp;
using VisualStudio;

// Does Visual Studio's part for the web modules' designers: puts each module on a designer in the
// web project whose project file is named on the command line (a .vbproj takes the Visual Basic
// forms), and prints the files each designer copied into the project's folder.
//   mono ModuleDesignersExample.exe /tmp/site/WebApp.csproj
class Program {
    static int Main(string[] args) {
        if(args.Length == 0) {
            Console.WriteLine("usage: ModuleDesignersExample path/to/WebApp.csproj");
            return 1;
        }
        FolderProject project = new FolderProject(args[0]);
        Directory.CreateDirectory(project.Directory);
        ModuleBase[] modules = { new SchedulerModule(), new PivotChartModule(), new ReportsModule(), new HtmlPropertyEditorModule(), new AuditTrailModule() };
        foreach(ModuleBase module in modules) {
            string[] before = Directory.GetFiles(project.Directory, "*", SearchOption.AllDirectories);
            using(ModuleDesignerHost host = new ModuleDesignerHost(new FolderProjectItem(project, Path.Combine(project.Directory, "Module.cs")))) {
                IDesigner designer = host.Design(module);
                Console.WriteLine("{0} on {1}:", module.GetType().Name, designer.GetType().Name);
            }
            foreach(string file in Directory.GetFiles(project.Directory, "*", SearchOption.AllDirectories).Except(before))
                Console.WriteLine("  copied {0}", file.Substring(project.Directory.Length + 1));
        }
        return 0;
    }
}

// The modules whose designers are tried; each names its designer as the framework's modules do.
// A module that shows a web control refers to that control's assembly, which is where its
// designer finds the form templates.
[Designer("DevExpress.ExpressApp.Scheduler.Web.Design.SchedulerWebDesigner, DevExpress.ExpressApp.Scheduler.Web")]
class SchedulerModule : ModuleBase {
    static readonly Type editorControl = typeof(DevExpress.Web.ASPxScheduler.ASPxScheduler);
}
[Designer("DevExpress.ExpressApp.PivotChart.Web.Design.PivotChartWebDesigner, DevExpress.ExpressApp.PivotChart.Web")]
class PivotChartModule : ModuleBase { }
[Designer("DevExpress.ExpressApp.Reports.Web.Design.ReportsWebDesigner, DevExpress.ExpressApp.Reports.Web")]
class ReportsModule : ModuleBase { }
[Designer("DevExpress.ExpressApp.HtmlPropertyEditor.Web.Design.HtmlPropertyEditorAspNetModuleDesigner, DevExpress.ExpressApp.HtmlPropertyEditor.Web")]
class HtmlPropertyEditorModule : ModuleBase {
    static readonly Type editorControl = typeof(DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor);
}
[Designer("DevExpress.ExpressApp.AuditTrail.Design.AuditTrailDesigner, DevExpress.ExpressApp.AuditTrail")]
class AuditTrailModule : ModuleBase { }
