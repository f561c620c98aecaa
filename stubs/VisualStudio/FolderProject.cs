// Stands in for the project Visual Studio hands to designers and template wizards: a project file
// and the folder it lies in; every file under that folder is one of its items. Members that no
// caller uses throw NotSupportedException.
using System;
using System.IO;
using EnvDTE;

namespace VisualStudio {
    public class FolderProject : Project {
        readonly string fullName;
        readonly FolderDte dte;
        public FolderProject(string projectFileName) {
            fullName = Path.GetFullPath(projectFileName);
            dte = new FolderDte(this);
        }
        public string Directory { get { return Path.GetDirectoryName(fullName); } }
        public string FullName { get { return fullName; } }
        public string Name { get { return Path.GetFileNameWithoutExtension(fullName); } set { throw Unsupported(); } }
        // The project's language comes from its file's extension, as Visual Studio's project kinds do.
        public string Kind {
            get {
                return string.Equals(Path.GetExtension(fullName), ".vbproj", StringComparison.OrdinalIgnoreCase)
                    ? VSLangProj.PrjKind.prjKindVBProject : VSLangProj.PrjKind.prjKindCSharpProject;
            }
        }
        public DTE DTE { get { return dte; } }
        // A file belongs to the project when it lies under the project's folder.
        internal bool Contains(string path) {
            return path.StartsWith(Directory + Path.DirectorySeparatorChar, StringComparison.Ordinal);
        }
        internal static Exception Unsupported() { return new NotSupportedException("The folder stand-in of Visual Studio has no such member."); }

        void Project.Delete() { throw Unsupported(); }
        void Project.Save(string FileName) { throw Unsupported(); }
        void Project.SaveAs(string NewFileName) { throw Unsupported(); }
        CodeModel Project.CodeModel { get { throw Unsupported(); } }
        Projects Project.Collection { get { throw Unsupported(); } }
        ConfigurationManager Project.ConfigurationManager { get { throw Unsupported(); } }
        object Project.get_Extender(string ExtenderName) { throw Unsupported(); }
        string Project.ExtenderCATID { get { throw Unsupported(); } }
        object Project.ExtenderNames { get { throw Unsupported(); } }
        string Project.FileName { get { throw Unsupported(); } }
        Globals Project.Globals { get { throw Unsupported(); } }
        bool Project.IsDirty { get { throw Unsupported(); } set { throw Unsupported(); } }
        object Project.Object { get { throw Unsupported(); } }
        ProjectItem Project.ParentProjectItem { get { throw Unsupported(); } }
        ProjectItems Project.ProjectItems { get { throw Unsupported(); } }
        Properties Project.Properties { get { throw Unsupported(); } }
        bool Project.Saved { get { throw Unsupported(); } set { throw Unsupported(); } }
        string Project.UniqueName { get { throw Unsupported(); } }
    }
}
