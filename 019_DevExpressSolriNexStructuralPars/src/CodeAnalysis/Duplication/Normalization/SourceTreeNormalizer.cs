using System.Collections.Generic;
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	/// <summary>
	/// Runs the rules of a rules provider, in their order, over an element, and gives the rules the
	/// resolver data of a resolver provider. A single-pass rule is executed on the element itself; a
	/// recursive rule on every element beneath it and then on it, children first, and a
	/// multi-recursive rule again until a pass changes nothing. An element a rule returns in place of
	/// another takes its place in the tree.
	/// </summary>
	public class SourceTreeNormalizer : INormalizationResolverProvider {
		readonly NormalizationRulesProvider _RulesProvider;
		readonly INormalizationResolverProvider _ResolverProvider;
		public SourceTreeNormalizer(NormalizationRulesProvider rulesProvider, INormalizationResolverProvider resolverProvider) {
			_RulesProvider = rulesProvider;
			_ResolverProvider = resolverProvider;
		}
		/// <summary>
		/// Returns the element that stands in the tree in place of the one given.
		/// </summary>
		public IElement Normalize(IElement element) {
			foreach (INormalizationRule rule in _RulesProvider.Get()) {
				if (element == null)
					break;
				rule.Normalizer = this;
				bool changed;
				switch (rule.EnumerationMode) {
					case SourceTreeEnumerationMode.SinglePass:
						element = Execute(rule, element, out changed);
						break;
					case SourceTreeEnumerationMode.SingleRecursivePostOrderPass:
						element = ExecutePostOrder(rule, element, out changed);
						break;
					default:
						do
							element = ExecutePostOrder(rule, element, out changed);
						while (changed);
						break;
				}
			}
			return element;
		}
		static IElement Execute(INormalizationRule rule, IElement element, out bool changed) {
			changed = false;
			if (!rule.Supports(element))
				return element;
			IElement result = rule.Execute(element);
			if (result == null || result == element)
				return element;
			if (element.Parent != null)
				NormalizationUtils.ReplaceChildElement(element, result);
			changed = true;
			return result;
		}
		static IElement ExecutePostOrder(INormalizationRule rule, IElement element, out bool changed) {
			changed = false;
			bool childChanged;
			foreach (IElement child in new List<IElement>(element.Children)) {
				ExecutePostOrder(rule, child, out childChanged);
				changed |= childChanged;
			}
			IElement result = Execute(rule, element, out childChanged);
			changed |= childChanged;
			return result;
		}
		#region INormalizationResolverProvider Members
		public ISourceTreeResolver RequestResolver() {
			return _ResolverProvider.RequestResolver();
		}
		public ScopeResolveResult RequestResolvedScope(IElement element) {
			return _ResolverProvider.RequestResolvedScope(element);
		}
		public VariablesCache RequestVariablesCache(IElement element) {
			return _ResolverProvider.RequestVariablesCache(element);
		}
		public IElement GetFirstDeclaration(IExpression expr) {
			return _ResolverProvider.GetFirstDeclaration(expr);
		}
		public IElement GetFirstReference(IElement scope, IBaseVariable variable) {
			return _ResolverProvider.GetFirstReference(scope, variable);
		}
		public IEnumerable<IElement> GetReferences(IElement scope, IBaseVariable local) {
			return _ResolverProvider.GetReferences(scope, local);
		}
		public IEnumerable<IElement> GetReferences(IElement scope, IBaseVariable local, int count) {
			return _ResolverProvider.GetReferences(scope, local, count);
		}
		#endregion
	}
}
