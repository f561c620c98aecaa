namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	/// <summary>
	/// Renames the parameters too (param0, param1 and so on, in their order).
	/// </summary>
	public class RenameLocalsAndParamsNormalizationRule : RenameLocalsNormalizationRule {
		protected override bool RenamesParameters { get { return true; } }
	}
}
