/*
 * Runs a per-member rule either on the member enclosing the given element or on every method,
 * property, event and field collected under it. In the first case the result of ExecuteForMember
 * is returned; in the second, the results are ignored and the input element is returned. After
 * each member is processed, its VariablesCache is requested again from the normalizer.
 */
using System.Collections.Generic;
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	public class SinglePassMemberNormalizationRule : NormalizationRule {
		protected virtual IElement ExecuteForMember(IElement element) {
			return null;
		}
		private List<IElement> GetElementsToNormalize(IElement element) {
			List<IElement> result = new List<IElement>();
			if (element == null)
				return result;
			PredicateElementFilter binaryFilter = new PredicateElementFilter(delegate(IElement e) {
				return ElementFilters.IsMethod(e) ||
					ElementFilters.IsProperty(e) ||
					ElementFilters.IsEvent(e) ||
					ElementFilters.IsField(e);
				});
			IElementCollection methods = ElementCollector.Collect(element, binaryFilter);
			result.AddRange(methods);
			return result;
		}
		private void AssertLocalsParent(IElement member) {
			VariablesCache cache = Normalizer.RequestVariablesCache(member);
			AssertLocalsParent(cache);
		}
		private void AssertLocalsParent(VariablesCache cache) {
		}
		/// <summary>
		/// An element inside a method, property or event is handled through that one member only,
		/// while an element with no such parent falls through to the collection branch.
		/// </summary>
		public override IElement Execute(IElement element) {
			IElement firstMethod = element.ParentMethodOrPropertyOrEvent;
			if (firstMethod != null) {
				IElement result = ExecuteForMember(firstMethod);
				AssertLocalsParent(firstMethod);
				return result;
			}
			List<IElement> methods = GetElementsToNormalize(element);
			foreach (IElement member in methods) {
				ExecuteForMember(member);
				AssertLocalsParent(member);
			}
			return element;
		}
	}
}
