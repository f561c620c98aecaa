/*
 * Declares the ASP.NET flavour of the conditional editor state module. Its constructor calls
 * InitializeComponent, which adds SystemAspNetModule and ConditionalEditorStateModuleBase to
 * RequiredModuleTypes so that both are loaded with it. The class attributes expose it in the
 * designer toolbox for the web platform.
 */
using DevExpress.ExpressApp;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.ExpressApp.Editors;
using System.Reflection;
using System.Drawing;
using System.Resources;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Web.SystemModule;
using DevExpress.Utils;

namespace DevExpress.ExpressApp.ConditionalEditorState.Web {
    /// <summary>
    /// Contains the metadata required for the Web Application to register the Module in the Module Toolbox and for XAF to correctly install the module.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Always)]
    [ToolboxItemFilter("Xaf.Platform.Web")]
    [ToolboxBitmap(typeof(ConditionalEditorStateAspNetModule), "Resources.Toolbox_Module_ConditionalEditorState_Web.ico")]
    [ToolboxTabName("DX.10.2: XAF Modules")]
    [ToolboxItem(true)]
    [Description("Provides the capability to customize the view's editors against business rules in ASP.NET XAF applications.")]
    [Browsable(true)]
    public sealed class ConditionalEditorStateAspNetModule : ModuleBase {
        private IContainer components;
        public ConditionalEditorStateAspNetModule() {
            InitializeComponent();
        }
        /// <summary>
        /// The body is empty, so this module adds nothing to the editor descriptor list.
        /// </summary>
        protected override void RegisterEditorDescriptors(List<EditorDescriptor> editorDescriptors) {
        }
        /// <summary>
        /// Disposes the components container only when disposing from code and the container
        /// exists, then lets the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            RequiredModuleTypes.Add(typeof(SystemAspNetModule));
            RequiredModuleTypes.Add(typeof(ConditionalEditorStateModuleBase));
        }
    }
}
