/*
 * Template wizard that, once generation finishes, adds service settings to the new project's
 * web.config through a ConfigModifier. It keeps the first generated project item to find the
 * project directory and the solution. RunFinished does nothing when web.config is missing, and it
 * ignores configuration errors. ShouldAddProjectItem keeps the template's database file out when
 * App_Data already holds one. ReportTemplateWizard swaps in its own database file name and
 * modifier.
 */
namespace DevExpress.Xpf.Printing.Service {
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Configuration;
    using EnvDTE;
    using Configuration = System.Configuration.Configuration;
    using ConfigurationManager = System.Configuration.ConfigurationManager;
    using Microsoft.VisualStudio.TemplateWizard;

    using DevExpress.Xpf.Printing.Service.ConfigSections.Native;

    class ExportTemplateWizard : IWizard {
        protected ProjectItem projectItem;
        protected string mdbFile = ConfigurationDefaultConstants.ExportServiceMdbFileName;
        public ExportTemplateWizard() : base() {

        }

        #region IWizard Members

        public virtual void BeforeOpeningFile(ProjectItem projectItem) {
        }
        public virtual void ProjectFinishedGenerating(Project project) {
        }
        public virtual void ProjectItemFinishedGenerating(ProjectItem projectItem) {
            // Only the first generated item is kept; later items are ignored.
            if(this.projectItem == null) {
                this.projectItem = projectItem;
            }
        }
        public virtual void RunFinished() {
            // With no recorded item, GetProjectDirectory returns an empty string and the path
            // becomes just "web.config".
            string webConfigPath = Path.Combine(GetProjectDirectory(), "web.config");
            if(!File.Exists(webConfigPath)) return;

            // Web.config is opened as a mapped exe configuration with the machine config as its
            // parent, so that groups declared there, such as system.serviceModel, are known when
            // it is read.
            ExeConfigurationFileMap configFileMap = new ExeConfigurationFileMap();
            Configuration machineConfig = ConfigurationManager.OpenMachineConfiguration();

            configFileMap.MachineConfigFilename = machineConfig.FilePath;

            configFileMap.ExeConfigFilename = webConfigPath;

            // A ConfigurationException while opening, editing or saving ends the wizard without an
            // error being shown.
            try {
                Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(
                    configFileMap, 
                    ConfigurationUserLevel.None);

                CreateConfigModifier(projectItem.ContainingProject, configuration).Modify();
            } catch(ConfigurationException) {
            }
        }
        /// <summary>
        /// Factory that the report wizard overrides to use its own modifier.
        /// </summary>
        protected virtual ConfigModifier CreateConfigModifier(Project project, Configuration configuration) {
            return new ConfigModifier(project, configuration, mdbFile);
        }
        string GetProjectDirectory() {
            if(projectItem == null || projectItem.ContainingProject == null) return string.Empty;
            return Path.GetDirectoryName(projectItem.ContainingProject.FullName);
        }
        public virtual void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams) {
        }
        public virtual bool ShouldAddProjectItem(string filePath) {
            // File names are compared case-insensitively; the database file is skipped when the
            // solution already has an App_Data item at that path.
            if(projectItem != null && filePath.Equals(mdbFile, StringComparison.InvariantCultureIgnoreCase)) {
                string dbPath = Path.Combine(GetProjectDirectory(), @"App_Data\" + mdbFile);
                return ((Solution)projectItem.DTE.Solution).FindProjectItem(dbPath) == null;
            }
            return true;
        }

        #endregion
    }
    class ReportTemplateWizard : ExportTemplateWizard {
        public ReportTemplateWizard() : base() {
            // Set in the constructor, after the field initializer, so every later use sees the
            // report file name.
            mdbFile = ConfigurationDefaultConstants.ReportServiceMdbFileName;
        }
        protected override ConfigModifier CreateConfigModifier(Project project, Configuration configuration) {
            return new ReportConfigModifier(project, configuration, mdbFile);
        }
    }
}
