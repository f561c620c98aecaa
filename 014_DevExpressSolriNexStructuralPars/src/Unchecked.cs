/*
 * Represents an unchecked block as a parenting statement that reports its element type and clones
 * by filling a fresh instance through CloneDataFrom.
 */
namespace DevExpress.SolriNex.StructuralParser {
	public class Unchecked : ParentingStatement, IUncheckedStatement {
		public Unchecked() {
		}
		public override BaseElement Clone(ElementCloneOptions options) {
			Unchecked result = new Unchecked();
			result.CloneDataFrom(this, options);
			return result;
		}
		public override LanguageElementType ElementType { get { return LanguageElementType.Unchecked; } }
	}
}
