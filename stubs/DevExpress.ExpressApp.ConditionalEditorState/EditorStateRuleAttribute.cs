// Stands in for the conditional-editor-state rules and the base module: a business class carries
// a rule for each set of its properties whose editors are hidden or disabled, in the views of a
// kind, for the objects that fit the rule's criteria (every object, when it has none).
using System;
using System.Linq;

namespace DevExpress.ExpressApp.ConditionalEditorState {
    public enum EditorState { Hidden, Disabled }
    /// <summary>
    /// When a customization is made: as the view's controls are created, or as a row is rendered;
    /// the rules apply alike at each.
    /// </summary>
    public enum EditorStateCustomizationContext { ViewControlsCreated, BeforeRowRendering }
    /// <summary>
    /// How a hidden editor is hidden: the one mode here hides its view item with its layout item.
    /// </summary>
    public enum HideEditorMode { Hide }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class EditorStateRuleAttribute : Attribute {
        /// <param name="properties">The property names, separated by ';' or ','.</param>
        public EditorStateRuleAttribute(string id, string properties, string criteria, EditorState editorState, ViewType viewType) {
            Id = id;
            Properties = properties;
            Criteria = criteria;
            EditorState = editorState;
            ViewType = viewType;
        }
        public string Id { get; }
        public string Properties { get; }
        public string Criteria { get; }
        public EditorState EditorState { get; }
        public ViewType ViewType { get; }
        internal string[] PropertyNames {
            get { return Properties.Split(';', ',').Select(name => name.Trim()).ToArray(); }
        }
    }
    public class ConditionalEditorStateModuleBase : ModuleBase {
    }
}
