using System.Collections.Generic;
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	/// <summary>
	/// Puts variables that share a parent in the order of their first reference, in the places they
	/// held; variables with no reference follow, in the order they had.
	/// </summary>
	static class VariableOrder {
		static SourcePoint GetFirstUse(IBaseVariable variable, VariablesCache cache) {
			IElement first = NormalizationUtils.FirstOrDefault<IElement>(cache.GetReferences(variable));
			return first == null ? new SourcePoint(int.MaxValue, int.MaxValue) : NormalizationUtils.GetLogicalRange(first).Start;
		}
		public static void Reorder(BaseElement parent, List<IBaseVariable> variables, VariablesCache cache) {
			List<IBaseVariable> sorted = new List<IBaseVariable>(variables);
			List<SourcePoint> firstUses = new List<SourcePoint>();
			foreach (IBaseVariable variable in variables)
				firstUses.Add(GetFirstUse(variable, cache));
			// Insertion sort keeps variables with equal keys in their order.
			for (int i = 1; i < sorted.Count; i++)
				for (int j = i; j > 0 && firstUses[variables.IndexOf(sorted[j])] < firstUses[variables.IndexOf(sorted[j - 1])]; j--) {
					IBaseVariable swap = sorted[j];
					sorted[j] = sorted[j - 1];
					sorted[j - 1] = swap;
				}
			List<int> places = new List<int>();
			List<string> parts = new List<string>();
			foreach (IBaseVariable variable in variables) {
				BaseElement node = (BaseElement)variable;
				places.Add(parent.Nodes.IndexOf(node));
				parts.Add(node.Part);
			}
			places.Sort();
			foreach (IBaseVariable variable in variables)
				parent.RemoveNode(variable);
			for (int i = 0; i < sorted.Count; i++)
				parent.InsertPart(places[i], parts[i], sorted[i]);
		}
	}
}
