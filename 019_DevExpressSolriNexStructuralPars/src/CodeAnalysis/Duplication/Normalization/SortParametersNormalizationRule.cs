namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	/// <summary>
	/// Orders a member's parameters by their first use in its body; those never used come last.
	/// </summary>
	public class SortParametersNormalizationRule : LocalsNormalizationRule {
		protected override void ProcessLocals(IElement element, VariablesCache cache) {
			BaseElement member = cache.Scope as BaseElement;
			if (member != null)
				VariableOrder.Reorder(member, NormalizationUtils.ConvertToList<IBaseVariable>(NormalizationUtils.GetParametersList(cache)), cache);
		}
	}
}
