/*
 * Registers no editor descriptors and turns off automatic collection of domain components. It
 * extends both the list view and the column model nodes with the ConditionalFormatting rules node,
 * which FormattingRuleManager reads when it builds its rules.
 */
using System.Collections.Generic;
using DevExpress.ExpressApp;
using System.ComponentModel;
using System.Drawing;
using DevExpress.ExpressApp.Model;
using DevExpress.Utils;
using DevExpress.ExpressApp.Editors;

namespace DevExpress.ExpressApp.ConditionalFormatting {
	[ToolboxTabName("DX.10.2: XAF Modules")]
	[ToolboxBitmap(typeof(ConditionalFormattingModule), "Resources.Toolbox_Module_ConditionalFormatting.ico")]
	[ToolboxItem(true)]
	[Description("Allows you to highlight List View records or cells that satisfy specified criteria.")]
	[Browsable(true)]
	[EditorBrowsable(EditorBrowsableState.Always)]
	public class ConditionalFormattingModule : ModuleBase {
		public ConditionalFormattingModule() {
			AutomaticCollectDomainComponents = false;
		}
        protected override void RegisterEditorDescriptors(List<EditorDescriptor> editorDescriptors) { }
		public override void ExtendModelInterfaces(ModelInterfaceExtenders extenders) {
			base.ExtendModelInterfaces(extenders);
			// View-level rules are consulted for every property, while column-level rules apply
			// only to the matching property name.
			extenders.Add<IModelListView, IModelConditionalFormatting>();
			extenders.Add<IModelColumn, IModelConditionalFormatting>();
		}
	}
}
