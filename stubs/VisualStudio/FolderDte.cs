// Stands in for Visual Studio's automation root (the DTE): it holds the solution of the opened
// folder-backed project. Members that no caller uses throw NotSupportedException.
using EnvDTE;
using static VisualStudio.FolderProject;

namespace VisualStudio {
    public class FolderDte : DTE {
        readonly FolderSolution solution;
        public FolderDte(FolderProject project) {
            solution = new FolderSolution(project);
        }
        public Solution Solution { get { return solution; } }

        void DTE.ExecuteCommand(string CommandName, string CommandArgs) { throw Unsupported(); }
        object DTE.GetObject(string Name) { throw Unsupported(); }
        wizardResult DTE.LaunchWizard(string VSZFile, ref object[] ContextParams) { throw Unsupported(); }
        Window DTE.OpenFile(string ViewKind, string FileName) { throw Unsupported(); }
        void DTE.Quit() { throw Unsupported(); }
        string DTE.SatelliteDllPath(string Path, string Name) { throw Unsupported(); }
        Document DTE.ActiveDocument { get { throw Unsupported(); } }
        object DTE.ActiveSolutionProjects { get { throw Unsupported(); } }
        Window DTE.ActiveWindow { get { throw Unsupported(); } }
        AddIns DTE.AddIns { get { throw Unsupported(); } }
        DTE DTE.Application { get { throw Unsupported(); } }
        object DTE.CommandBars { get { throw Unsupported(); } }
        string DTE.CommandLineArguments { get { throw Unsupported(); } }
        Commands DTE.Commands { get { throw Unsupported(); } }
        ContextAttributes DTE.ContextAttributes { get { throw Unsupported(); } }
        Debugger DTE.Debugger { get { throw Unsupported(); } }
        vsDisplay DTE.DisplayMode { get { throw Unsupported(); } set { throw Unsupported(); } }
        Documents DTE.Documents { get { throw Unsupported(); } }
        DTE DTE.DTE { get { throw Unsupported(); } }
        string DTE.Edition { get { throw Unsupported(); } }
        Events DTE.Events { get { throw Unsupported(); } }
        string DTE.FileName { get { throw Unsupported(); } }
        Find DTE.Find { get { throw Unsupported(); } }
        string DTE.FullName { get { throw Unsupported(); } }
        Globals DTE.Globals { get { throw Unsupported(); } }
        bool DTE.get_IsOpenFile(string ViewKind, string FileName) { throw Unsupported(); }
        ItemOperations DTE.ItemOperations { get { throw Unsupported(); } }
        int DTE.LocaleID { get { throw Unsupported(); } }
        Macros DTE.Macros { get { throw Unsupported(); } }
        DTE DTE.MacrosIDE { get { throw Unsupported(); } }
        Window DTE.MainWindow { get { throw Unsupported(); } }
        vsIDEMode DTE.Mode { get { throw Unsupported(); } }
        string DTE.Name { get { throw Unsupported(); } }
        ObjectExtenders DTE.ObjectExtenders { get { throw Unsupported(); } }
        Properties DTE.get_Properties(string Category, string Page) { throw Unsupported(); }
        string DTE.RegistryRoot { get { throw Unsupported(); } }
        SelectedItems DTE.SelectedItems { get { throw Unsupported(); } }
        SourceControl DTE.SourceControl { get { throw Unsupported(); } }
        StatusBar DTE.StatusBar { get { throw Unsupported(); } }
        bool DTE.SuppressUI { get { throw Unsupported(); } set { throw Unsupported(); } }
        UndoContext DTE.UndoContext { get { throw Unsupported(); } }
        bool DTE.UserControl { get { throw Unsupported(); } set { throw Unsupported(); } }
        string DTE.Version { get { throw Unsupported(); } }
        WindowConfigurations DTE.WindowConfigurations { get { throw Unsupported(); } }
        Windows DTE.Windows { get { throw Unsupported(); } }
    }
}
