// Stands in for the conditional-editor-state module's exception messages.
using DevExpress.ExpressApp.Localization;

namespace DevExpress.ExpressApp.ConditionalEditorState {
    public enum ConditionalEditorStateExceptionId { EditorStateCustomizationCouldNotFindInfoForTheItem }
    public class ConditionalEditorStateExceptionResourceLocalizer : ExceptionLocalizer<ConditionalEditorStateExceptionId> {
        public override string GetMessage(ConditionalEditorStateExceptionId id) {
            return "Could not find the {0} of the '{1}' item, so its editor state is not customized.";
        }
    }
}
