/*
 * Adds conditional coloring to list views whose editor implements ISupportConditionalFormatting,
 * and stays inactive for any other view. On activation it subscribes to the editor's formatting
 * event and builds a FormattingRuleManager from the view; each event then takes its color set from
 * that manager for the event's object and property name. When the view's editor changes, it
 * unsubscribes and subscribes again, so the handler and manager follow the new editor.
 */
using System;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp;

namespace DevExpress.ExpressApp.ConditionalFormatting {
	public class ConditionalFormattingController : ViewController {
		private FormattingRuleManager manager;
		private ISupportConditionalFormatting listEditor;
		private void UnsubscribeFromListEditor() {
			if(listEditor != null) {
				listEditor.ObjectConditionalFormatting -= new EventHandler<ObjectConditionalFormattingEventArgs>(editor_ObjectConditionalFormatting);
				listEditor = null;
			}
			// The manager is cleared even when no editor was subscribed, so the event handler
			// relies on being attached only while a manager exists.
			manager = null;
		}
		private void SubscribeToListEditor() {
			if(View != null) {
				listEditor = ((ListView)View).Editor as ISupportConditionalFormatting;
				if(listEditor != null) {
					listEditor.ObjectConditionalFormatting += new EventHandler<ObjectConditionalFormattingEventArgs>(editor_ObjectConditionalFormatting);
					manager = new FormattingRuleManager(View);
				}
			}
		}
		private void editor_ObjectConditionalFormatting(object sender, ObjectConditionalFormattingEventArgs e) {
			e.ColorSet = manager.GetColorSet(e.Object, e.PropertyName);
		}
		private void ConditionalFormattingController_EditorChanged(object sender, EventArgs e) {
			UnsubscribeFromListEditor();
			SubscribeToListEditor();
		}
		protected override void OnViewChanging(View view) {
			base.OnViewChanging(view);
			// This activation check runs before the view is assigned, which is what makes the
			// unchecked ListView casts in OnActivated and OnDeactivated hold.
			Active.SetItemValue("ISupportConditionalFormatting", view is ListView && ((ListView)view).Editor is ISupportConditionalFormatting);
		}
		protected override void OnActivated() {
			((ListView)View).EditorChanged += new EventHandler(ConditionalFormattingController_EditorChanged);
			SubscribeToListEditor();
			base.OnActivated();
		}
		protected override void OnDeactivated() {
			((ListView)View).EditorChanged -= new EventHandler(ConditionalFormattingController_EditorChanged);
			UnsubscribeFromListEditor();
			base.OnDeactivated();
		}
		public ConditionalFormattingController() {
			TargetViewType = ViewType.ListView;
		}
	}
}
