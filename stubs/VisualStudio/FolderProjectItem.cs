// Stands in for a Visual Studio project item: one file of a folder-backed project. The stand-in
// keeps no editor buffers, so an item is always saved. Members that no caller uses throw
// NotSupportedException.
using EnvDTE;
using static VisualStudio.FolderProject;

namespace VisualStudio {
    public class FolderProjectItem : ProjectItem {
        readonly FolderProject project;
        readonly string path; // the file the item is
        public FolderProjectItem(FolderProject project, string path) {
            this.project = project;
            this.path = path;
        }
        public Project ContainingProject { get { return project; } }
        public DTE DTE { get { return project.DTE; } }
        public bool Saved { get { return true; } set { throw Unsupported(); } }

        void ProjectItem.Delete() { throw Unsupported(); }
        void ProjectItem.ExpandView() { throw Unsupported(); }
        Window ProjectItem.Open(string ViewKind) { throw Unsupported(); }
        void ProjectItem.Remove() { throw Unsupported(); }
        void ProjectItem.Save(string FileName) { throw Unsupported(); }
        bool ProjectItem.SaveAs(string NewFileName) { throw Unsupported(); }
        ProjectItems ProjectItem.Collection { get { throw Unsupported(); } }
        ConfigurationManager ProjectItem.ConfigurationManager { get { throw Unsupported(); } }
        Document ProjectItem.Document { get { throw Unsupported(); } }
        object ProjectItem.get_Extender(string ExtenderName) { throw Unsupported(); }
        string ProjectItem.ExtenderCATID { get { throw Unsupported(); } }
        object ProjectItem.ExtenderNames { get { throw Unsupported(); } }
        FileCodeModel ProjectItem.FileCodeModel { get { throw Unsupported(); } }
        short ProjectItem.FileCount { get { throw Unsupported(); } }
        string ProjectItem.get_FileNames(short index) { throw Unsupported(); }
        string ProjectItem.Name { get { throw Unsupported(); } set { throw Unsupported(); } }
        bool ProjectItem.IsDirty { get { throw Unsupported(); } set { throw Unsupported(); } }
        bool ProjectItem.get_IsOpen(string ViewKind) { throw Unsupported(); }
        string ProjectItem.Kind { get { throw Unsupported(); } }
        object ProjectItem.Object { get { throw Unsupported(); } }
        ProjectItems ProjectItem.ProjectItems { get { throw Unsupported(); } }
        Properties ProjectItem.Properties { get { throw Unsupported(); } }
        Project ProjectItem.SubProject { get { throw Unsupported(); } }
    }
}
