/*
 * Represents an unsafe statement wrapping a single child statement, with a fixed image index,
 * display text and maintenance complexity, and cloning through CloneDataFrom.
 */
namespace DevExpress.SolriNex.StructuralParser {
	public class UnsafeStatement : ParentToSingleStatement, IUnsafeStatement {
		private const int INT_MaintainanceComplexity = 3;
		public UnsafeStatement() {
		}
		public override int GetImageIndex() {
			return 86;
		}
		public override string ToString() {
			return "unsafe";
		}
		public override BaseElement Clone(ElementCloneOptions options) {
			UnsafeStatement result = new UnsafeStatement();
			result.CloneDataFrom(this, options);
			return result;
		}
		/// <summary>
		/// Every unsafe statement reports the same constant complexity of 3 for itself.
		/// </summary>
		protected override int ThisMaintenanceComplexity { get { return INT_MaintainanceComplexity; } }
		public override LanguageElementType ElementType { get { return LanguageElementType.UnsafeStatement; } }
	}
}
