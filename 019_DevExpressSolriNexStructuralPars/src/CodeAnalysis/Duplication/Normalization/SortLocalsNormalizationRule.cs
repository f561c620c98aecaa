using System.Collections.Generic;
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	/// <summary>
	/// Orders the locals declared without an initial value in each block by their first use; the
	/// declarations trade places among themselves, and those never used come last. Such
	/// declarations do nothing, so their order does not change what the code does.
	/// </summary>
	public class SortLocalsNormalizationRule : LocalsNormalizationRule {
		protected override void ProcessLocals(IElement element, VariablesCache cache) {
			Dictionary<IElement, List<IBaseVariable>> blocks = new Dictionary<IElement, List<IBaseVariable>>();
			foreach (IBaseVariable local in cache) {
				IVariableDeclarationStatement declaration = local as IVariableDeclarationStatement;
				if (declaration == null || declaration.Expression != null || NormalizationUtils.IsDetailDeclaration(local))
					continue;
				IElement block = declaration.Parent;
				if (!blocks.ContainsKey(block))
					blocks.Add(block, new List<IBaseVariable>());
				blocks[block].Add(local);
			}
			foreach (KeyValuePair<IElement, List<IBaseVariable>> block in blocks)
				VariableOrder.Reorder((BaseElement)block.Key, block.Value, cache);
		}
	}
}
