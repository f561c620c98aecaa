using System.Collections.Generic;
using DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization.Rules;
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	/// <summary>
	/// Gives a member's locals canonical names in the order they are declared (local0, local1 and
	/// so on), and their references with them, so that code differing only in local names
	/// normalizes alike.
	/// </summary>
	public class RenameLocalsNormalizationRule : LocalsNormalizationRule {
		protected virtual bool RenamesParameters { get { return false; } }
		protected override void ProcessLocals(IElement element, VariablesCache cache) {
			List<IBaseVariable> cached = NormalizationUtils.ConvertToList<IBaseVariable>(cache);
			VariableNames localNames = new VariableNames(VariableNames.LocalPrefix, cache.Scope);
			VariableNames parameterNames = new VariableNames(VariableNames.ParameterPrefix, cache.Scope);
			Dictionary<IBaseVariable, string> names = new Dictionary<IBaseVariable, string>();
			// Names are all chosen first, so that a new name never meets an old one.
			foreach (IElement variable in NormalizationUtils.GetParamsAndLocals(cache.Scope)) {
				IBaseVariable declaration = variable as IBaseVariable;
				if (!cached.Contains(declaration))
					continue;
				if (declaration is IParameterElement) {
					if (RenamesParameters)
						names.Add(declaration, parameterNames.Next());
				}
				else
					names.Add(declaration, localNames.Next());
			}
			foreach (KeyValuePair<IBaseVariable, string> name in names) {
				foreach (IElement reference in cache.GetReferences(name.Key))
					((IElementModifier)reference).SetName(name.Value);
				((IElementModifier)name.Key).SetName(name.Value);
			}
		}
	}
}
