using System.Collections;
using System.Collections.Generic;
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	/// <summary>
	/// Helpers the normalization rules share: collecting a member's variables, editing the tree
	/// and reading positions.
	/// </summary>
	public static class NormalizationUtils {
		/// <summary>
		/// The member's parameters, then its locals, in tree order.
		/// </summary>
		public static IEnumerable<IElement> GetParamsAndLocals(IElement member) {
			List<IElement> result = new List<IElement>();
			if (member == null)
				return result;
			IWithParameters withParameters = member as IWithParameters;
			if (withParameters != null)
				foreach (IParameterElement parameter in withParameters.Parameters)
					result.Add(parameter);
			foreach (IElement element in GetElements(member))
				if (element is ILocalDeclaration)
					result.Add(element);
			return result;
		}
		/// <summary>
		/// Every element beneath the given one, in tree order.
		/// </summary>
		public static List<IElement> GetElements(IElement element) {
			List<IElement> result = new List<IElement>();
			if (element != null)
				foreach (IElement child in element.Children) {
					result.Add(child);
					result.AddRange(GetElements(child));
				}
			return result;
		}
		public static List<T> ConvertToList<T>(IEnumerable items) {
			List<T> result = new List<T>();
			if (items != null)
				foreach (object item in items)
					if (item is T)
						result.Add((T)item);
			return result;
		}
		public static T FirstOrDefault<T>(IEnumerable<T> items) {
			if (items != null)
				foreach (T item in items)
					return item;
			return default(T);
		}
		public static List<IParameterElement> GetParametersList(VariablesCache cache) {
			return ConvertToList<IParameterElement>(cache);
		}
		/// <summary>
		/// Declarations that are a detail of a statement (a loop's variable, say) rather than
		/// statements of their own.
		/// </summary>
		public static bool IsDetailDeclaration(IBaseVariable declaration) {
			BaseElement element = declaration as BaseElement;
			return element != null && element.Part != null;
		}
		public static SourceRange GetLogicalRange(IElement element) {
			return element == null ? SourceRange.Empty : (SourceRange)element.FirstRange;
		}
		public static void SetRanges(IElement target, IElement source) {
			BaseElement targetElement = target as BaseElement;
			if (targetElement == null || source == null)
				return;
			targetElement.Range = source.FirstRange;
			targetElement.NameRange = source.FirstNameRange;
		}
		/// <summary>
		/// Elements of the full model are what the rules put into the tree.
		/// </summary>
		public static LanguageElement ConvertToLanguageElement(IElement element) {
			return element as LanguageElement;
		}
		/// <summary>
		/// The element to put in place of source: target, which the rules build in the full model
		/// that the trees they normalize are in.
		/// </summary>
		public static IElement ReduceToCommonType(IElement source, IElement target) {
			return target;
		}
		public static void ReplaceChildElement(IElement oldElement, IElement newElement) {
			BaseElement parent = oldElement == null ? null : oldElement.Parent as BaseElement;
			if (parent != null)
				parent.ReplaceNode(oldElement, newElement);
		}
		public static void RemoveChildElement(IElement element) {
			BaseElement parent = element == null ? null : element.Parent as BaseElement;
			if (parent != null)
				parent.RemoveNode(element);
		}
	}
}
