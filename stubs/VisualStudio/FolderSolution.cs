// Stands in for Visual Studio's solution: the one folder-backed project that was opened, and the
// look-up of a file among its items. Members that no caller uses throw NotSupportedException.
using System.Collections;
using System.IO;
using EnvDTE;
using static VisualStudio.FolderProject;

namespace VisualStudio {
    public class FolderSolution : Solution {
        readonly FolderProject project;
        public FolderSolution(FolderProject project) {
            this.project = project;
        }
        // The item of the file at that path, when the file is there and lies in the project's folder;
        // Windows paths with backslashes are taken as Visual Studio takes them.
        public ProjectItem FindProjectItem(string FileName) {
            string path = Path.GetFullPath(FileName.Replace('\\', Path.DirectorySeparatorChar));
            return File.Exists(path) && project.Contains(path) ? new FolderProjectItem(project, path) : null;
        }

        IEnumerator IEnumerable.GetEnumerator() { throw Unsupported(); }
        IEnumerator _Solution.GetEnumerator() { throw Unsupported(); }
        int _Solution.Count { get { throw Unsupported(); } }
        DTE _Solution.DTE { get { throw Unsupported(); } }
        Project _Solution.AddFromFile(string FileName, bool Exclusive) { throw Unsupported(); }
        Project _Solution.AddFromTemplate(string FileName, string Destination, string ProjectName, bool Exclusive) { throw Unsupported(); }
        void _Solution.Close(bool SaveFirst) { throw Unsupported(); }
        void _Solution.Create(string Destination, string Name) { throw Unsupported(); }
        Project _Solution.Item(object index) { throw Unsupported(); }
        void _Solution.Open(string FileName) { throw Unsupported(); }
        string _Solution.ProjectItemsTemplatePath(string ProjectKind) { throw Unsupported(); }
        void _Solution.Remove(Project proj) { throw Unsupported(); }
        void _Solution.SaveAs(string FileName) { throw Unsupported(); }
        AddIns _Solution.AddIns { get { throw Unsupported(); } }
        object _Solution.get_Extender(string ExtenderName) { throw Unsupported(); }
        string _Solution.ExtenderCATID { get { throw Unsupported(); } }
        object _Solution.ExtenderNames { get { throw Unsupported(); } }
        string _Solution.FileName { get { throw Unsupported(); } }
        string _Solution.FullName { get { throw Unsupported(); } }
        Globals _Solution.Globals { get { throw Unsupported(); } }
        bool _Solution.IsDirty { get { throw Unsupported(); } set { throw Unsupported(); } }
        bool _Solution.IsOpen { get { throw Unsupported(); } }
        DTE _Solution.Parent { get { throw Unsupported(); } }
        Projects _Solution.Projects { get { throw Unsupported(); } }
        Properties _Solution.Properties { get { throw Unsupported(); } }
        bool _Solution.Saved { get { throw Unsupported(); } set { throw Unsupported(); } }
        SolutionBuild _Solution.SolutionBuild { get { throw Unsupported(); } }
        string _Solution.get_TemplatePath(string ProjectType) { throw Unsupported(); }
    }
}
