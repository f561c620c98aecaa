// Stands in for the framework's design-time helper of web modules: it finds the project the
// module is designed in and its language, finds an assembly the module refers to, and copies
// embedded resources into the project's folders.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using EnvDTE;

namespace DevExpress.ExpressApp.Design {
    public class WebDesignerHelper {
        readonly ComponentDesigner designer;
        public WebDesignerHelper(ComponentDesigner designer) {
            this.designer = designer;
        }
        // The project of the item Visual Studio is designing the module in.
        public Project GetCurrentProject() {
            return ((ProjectItem)designer.Component.Site.GetService(typeof(ProjectItem))).ContainingProject;
        }
        // "VB" for a Visual Basic project, else "CSharp": the name of the folder of that language's files.
        public string GetCurrentLanguage(Project project) {
            return string.Equals(project.Kind, VSLangProj.PrjKind.prjKindVBProject, StringComparison.OrdinalIgnoreCase) ? "VB" : "CSharp";
        }
        // The full name of the assembly, referred to by the component's assembly, whose name starts
        // with the prefix (its version follows the prefix).
        public string GetModuleAssemblyName(string assemblyNamePrefix, IComponent component) {
            AssemblyName name = component.GetType().Assembly.GetReferencedAssemblies()
                .FirstOrDefault(reference => reference.Name.StartsWith(assemblyNamePrefix, StringComparison.Ordinal));
            return name == null ? null : name.FullName;
        }
        // Copies each resource of the assembly named under one of the prefixes into the project's
        // folder given in dotted form ("App_Themes.Aqua" is App_Themes/Aqua), as the file named by
        // the rest of the resource's name. A resource under two prefixes is taken under the longer
        // one, so it is copied once; a file already in the project is kept. The copied files are
        // added to addedFiles.
        public void GetAddedFiles(Assembly assembly, Project project, string projectFolder, List<string> addedFiles, params string[] resourcePrefixes) {
            string folder = GetProjectFolder(project, projectFolder);
            foreach(string resourceName in assembly.GetManifestResourceNames()) {
                string prefix = resourcePrefixes.Select(p => p.TrimEnd('.') + ".")
                    .Where(p => resourceName.StartsWith(p, StringComparison.Ordinal)).OrderByDescending(p => p.Length).FirstOrDefault();
                if(prefix == null) continue;
                string path = Path.Combine(folder, resourceName.Substring(prefix.Length));
                if(File.Exists(path)) continue;
                Directory.CreateDirectory(folder);
                using(Stream resource = assembly.GetManifestResourceStream(resourceName))
                using(FileStream file = File.Create(path))
                    resource.CopyTo(file);
                addedFiles.Add(path);
            }
        }
        // Each added file must now be an item of the project.
        public void CheckAddedFilesCore(Project project, string projectFolder, List<string> addedFiles) {
            List<string> missing = addedFiles.Where(file => project.DTE.Solution.FindProjectItem(file) == null).ToList();
            if(missing.Count > 0)
                throw new InvalidOperationException(string.Format("Files not added to {0}: {1}", GetProjectFolder(project, projectFolder), string.Join(", ", missing)));
        }
        static string GetProjectFolder(Project project, string projectFolder) {
            return Path.Combine(Path.GetDirectoryName(project.FullName), projectFolder.Trim('.').Replace('.', Path.DirectorySeparatorChar));
        }
    }
}
