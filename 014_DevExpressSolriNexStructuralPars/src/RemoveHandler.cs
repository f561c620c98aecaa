/*
 * Represents a parsed RemoveHandler statement built from two expressions, giving its element type
 * and cloning through the shared CloneDataFrom path.
 */
namespace DevExpress.SolriNex.StructuralParser {
	public class RemoveHandler : HandlerStatement, IRemoveHandlerStatement {
		public RemoveHandler() {
		}
		public RemoveHandler(Expression expression, Expression address)
			: base(expression, address) {
		}

		public override string ToString() {
			return "RemoveHandler";
		}
		/// <summary>
		/// Starts from the parameterless constructor and lets CloneDataFrom fill in the copy using
		/// the same options.
		/// </summary>
		public override BaseElement Clone(ElementCloneOptions options) {
			RemoveHandler result = new RemoveHandler();
			result.CloneDataFrom(this, options);
			return result;
		}
		public override LanguageElementType ElementType { get { return LanguageElementType.RemoveHandler; } }
	}
}
