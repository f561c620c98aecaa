// Stands in for Visual Studio's template-wizard interface: the callbacks a project or item template
// makes on its wizard while Visual Studio generates the project.
using System.Collections.Generic;
using EnvDTE;

namespace Microsoft.VisualStudio.TemplateWizard {
    public enum WizardRunKind { AsNewItem, AsNewProject, AsMultiProject }

    public interface IWizard {
        void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams);
        void ProjectFinishedGenerating(Project project);
        void ProjectItemFinishedGenerating(ProjectItem projectItem);
        bool ShouldAddProjectItem(string filePath);
        void BeforeOpeningFile(ProjectItem projectItem);
        void RunFinished();
    }
}
