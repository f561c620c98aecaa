// A plain stand-in for the parser engine's element model: filters over elements, the collector
// and the enumerators that walk a tree with them. No parser.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.SolriNex.StructuralParser {
	public interface IElementFilter {
		bool Apply(IElement element);
	}
	public interface IElementCollectionFilter {
		IElementCollection Apply(IElementCollection elements);
	}
	/// <summary>Filters one element, or a collection down to the elements that pass.</summary>
	public abstract class ElementFilterBase : IElementFilter, IElementCollectionFilter {
		public abstract bool Apply(IElement element);
		public virtual IElementCollection Apply(IElementCollection elements) {
			IElementCollection result = new IElementCollection();
			if (elements != null)
				foreach (IElement element in elements)
					if (Apply(element))
						result.Add(element);
			return result;
		}
	}
	public class PredicateElementFilter : ElementFilterBase {
		readonly Predicate<IElement> _Predicate;
		public PredicateElementFilter(Predicate<IElement> predicate) { _Predicate = predicate; }
		public override bool Apply(IElement element) { return element != null && _Predicate(element); }
	}
	/// <summary>Passes elements of one kind, or elements that implement one interface.</summary>
	public class ElementTypeFilter : ElementFilterBase {
		readonly LanguageElementType _ElementType;
		readonly Type _Type;
		public ElementTypeFilter(LanguageElementType elementType) { _ElementType = elementType; }
		public ElementTypeFilter(Type type) { _Type = type; }
		public override bool Apply(IElement element) {
			if (element == null)
				return false;
			return _Type != null ? _Type.IsInstanceOfType(element) : element.ElementType == _ElementType;
		}
	}
	public class ComplexOrFilter : ElementFilterBase {
		readonly IElementFilter[] _Filters;
		public ComplexOrFilter(IElementFilter[] filters) { _Filters = filters; }
		public override bool Apply(IElement element) {
			foreach (IElementFilter filter in _Filters)
				if (filter.Apply(element))
					return true;
			return false;
		}
	}
	public class InversionFilter : ElementFilterBase {
		readonly IElementFilter _Filter;
		public InversionFilter(IElementFilter filter) { _Filter = filter; }
		public override bool Apply(IElement element) { return element != null && !_Filter.Apply(element); }
	}
	public class MemberFilter : ElementFilterBase {
		public override bool Apply(IElement element) { return ElementFilters.IsMember(element); }
	}
	public class MethodFilter : ElementFilterBase {
		public override bool Apply(IElement element) { return ElementFilters.IsMethod(element); }
	}
	public class ConstructorFilter : ElementFilterBase {
		public override bool Apply(IElement element) { return ElementFilters.IsConstructor(element); }
	}
	public class MemberVisibilityFilter : ElementFilterBase {
		readonly List<MemberVisibility> _Visibility;
		public MemberVisibilityFilter(List<MemberVisibility> visibility) { _Visibility = visibility; }
		public override bool Apply(IElement element) {
			IMemberElement member = element as IMemberElement;
			return member != null && _Visibility.Contains(member.Visibility);
		}
	}
	/// <summary>Static members, constants and nested types; private ones only while NonPrivate is off.</summary>
	public class ConstStaticMembersOrTypesFilter : ElementFilterBase {
		public bool NonPrivate { get; set; }
		public override bool Apply(IElement element) {
			IMemberElement member = element as IMemberElement;
			if (member == null || (NonPrivate && member.Visibility == MemberVisibility.Private))
				return false;
			return member.IsStatic || member is ITypeElement || (member is IFieldElement && ((IFieldElement)member).IsConst);
		}
	}
	/// <summary>Members whose parameter list can take as many arguments as given, with the same ref and out directions.</summary>
	public class ParamsCountAndDirectionFilter : ElementFilterBase {
		readonly IExpressionCollection _Arguments;
		public ParamsCountAndDirectionFilter(IExpressionCollection arguments) { _Arguments = arguments; }
		public override bool Apply(IElement element) {
			IWithParameters member = element as IWithParameters;
			if (member == null)
				return false;
			int count = _Arguments == null ? 0 : _Arguments.Count;
			IParameterElementCollection parameters = member.Parameters;
			int required = 0;
			bool paramArray = false;
			foreach (IParameterElement parameter in parameters) {
				if (parameter.IsParamArray)
					paramArray = true;
				else if (!parameter.IsOptional)
					required++;
			}
			if (count < required || (!paramArray && count > parameters.Count))
				return false;
			for (int i = 0; i < count && i < parameters.Count; i++) {
				IArgumentDirectionExpression argument = _Arguments[i] as IArgumentDirectionExpression;
				ArgumentDirection direction = argument == null ? ArgumentDirection.In : argument.Direction;
				if (parameters[i] is BaseElement && ((BaseElement)parameters[i]).Direction != direction)
					return false;
			}
			return true;
		}
	}
	public class ReferenceExpressionBaseFilter : ElementFilterBase {
		public override bool Apply(IElement element) { return element is IReferenceExpression; }
	}
	/// <summary>References that lie in the given range.</summary>
	public class ReferenceFilter : ElementFilterBase {
		readonly SourceRange _Range;
		public ReferenceFilter(SourceRange range) { _Range = range; }
		public override bool Apply(IElement element) {
			return element is IReferenceExpression && (_Range.IsEmpty || _Range.Contains((SourceRange)element.FirstRange));
		}
	}
	public class UsingDeclarationFilter : ElementFilterBase {
		public override bool Apply(IElement element) { return element is IUsingDeclarationStatement || element is INamespaceReference; }
	}

	public static class ElementFilters {
		public static readonly ElementFilterBase Type = new PredicateElementFilter(IsType);
		public static readonly ElementFilterBase Namespace = new ElementTypeFilter(typeof(INamespaceElement));
		public static readonly ElementFilterBase Method = new PredicateElementFilter(IsMethod);
		public static readonly ElementFilterBase Property = new PredicateElementFilter(IsProperty);
		public static readonly ElementFilterBase Field = new PredicateElementFilter(IsField);
		public static readonly ElementFilterBase Local = new PredicateElementFilter(IsLocal);
		public static readonly ElementFilterBase PublicParameterLessMethod = new PredicateElementFilter(
			e => IsMethod(e) && ((IMethodElement)e).Visibility == MemberVisibility.Public && ((IMethodElement)e).Parameters.Count == 0);
		public static bool IsType(IElement element) { return element is ITypeElement; }
		public static bool IsTypeOrNamespace(IElement element) { return element is ITypeElement || element is INamespaceElement; }
		public static bool IsMethod(IElement element) { return element is IMethodElement; }
		public static bool IsConstructor(IElement element) { return element is IMethodElement && ((IMethodElement)element).IsConstructor; }
		public static bool IsProperty(IElement element) { return element is IPropertyElement; }
		public static bool IsEvent(IElement element) { return element is IEventElement; }
		public static bool IsField(IElement element) { return element is IFieldElement; }
		public static bool IsLocal(IElement element) { return element is ILocalDeclaration; }
		/// <summary>Types and their members: not locals, parameters or namespaces.</summary>
		public static bool IsMember(IElement element) {
			return element is IMemberElement && !(element is ILocalDeclaration) && !(element is IParameterElement);
		}
		public static bool IsVoidType(ITypeElement type) { return type != null && (type.FullName == "System.Void" || type.Name == "void"); }
		public static bool IsVoidTypeRef(ITypeReferenceExpression type) { return type != null && (type.Name == "void" || type.FullSignature == "System.Void"); }
	}

	public static class ElementCollector {
		/// <summary>The element, if it passes, and every element beneath it that passes, in tree order.</summary>
		public static IElementCollection Collect(IElement element, IElementFilter filter) {
			IElementCollection result = new IElementCollection();
			Collect(element, filter, result);
			return result;
		}
		static void Collect(IElement element, IElementFilter filter, IElementCollection result) {
			if (element == null)
				return;
			if (filter.Apply(element))
				result.Add(element);
			foreach (IElement child in element.AllChildren)
				Collect(child, filter, result);
		}
		/// <summary>The elements of the collection, and every element beneath them, that pass.</summary>
		public static IElementCollection CollectElements(IElementCollection elements, IElementFilter filter) {
			IElementCollection result = new IElementCollection();
			if (elements != null)
				foreach (IElement element in elements)
					Collect(element, filter, result);
			return result;
		}
		public static IElementCollection CollectDirectChildren(IElement parent, IElementFilter filter) {
			return parent == null ? new IElementCollection() : Filter(parent.Children, filter);
		}
		public static IElementCollection CollectDirectChildren(IElementCollection parents, IElementFilter filter) {
			IElementCollection result = new IElementCollection();
			foreach (IElement parent in parents)
				result.AddRange(CollectDirectChildren(parent, filter));
			return result;
		}
		public static IElementCollection Filter(IEnumerable elements, IElementFilter filter) {
			IElementCollection result = new IElementCollection();
			if (elements != null)
				foreach (IElement element in elements)
					if (filter == null || filter.Apply(element))
						result.Add(element);
			return result;
		}
	}

	/// <summary>The elements of one kind beneath a root, in tree order.</summary>
	public class ElementEnumerable : IEnumerable {
		readonly IElement _Root;
		readonly LanguageElementType _ElementType;
		readonly bool _Recursive;
		public ElementEnumerable(IElement root, LanguageElementType elementType, bool recursive) {
			_Root = root;
			_ElementType = elementType;
			_Recursive = recursive;
		}
		public IEnumerator GetEnumerator() {
			ElementTypeFilter filter = new ElementTypeFilter(_ElementType);
			IElementCollection result = _Recursive ? ElementCollector.CollectElements(_Root.Children, filter) : ElementCollector.CollectDirectChildren(_Root, filter);
			return result.GetEnumerator();
		}
	}
	/// <summary>Walks from an element up through its parents and yields what passes the filter: at
	/// each level the earlier siblings, nearest first, then the parent.</summary>
	public class UpwardTreeEnumerator : IEnumerator<IElement> {
		readonly IElement _Start;
		readonly IElementFilter _Filter;
		IEnumerator<IElement> _Items;
		public UpwardTreeEnumerator(IElement start, IElementFilter filter) {
			_Start = start;
			_Filter = filter;
			Reset();
		}
		IEnumerable<IElement> Walk() {
			IElement child = _Start;
			for (IElement parent = _Start == null ? null : _Start.Parent; parent != null; child = parent, parent = parent.Parent) {
				IElementCollection siblings = parent.Children;
				for (int i = siblings.IndexOf(child) - 1; i >= 0; i--)
					if (_Filter.Apply(siblings[i]))
						yield return siblings[i];
				if (_Filter.Apply(parent))
					yield return parent;
			}
		}
		public IElement Current { get { return _Items.Current; } }
		object IEnumerator.Current { get { return Current; } }
		public bool MoveNext() { return _Items.MoveNext(); }
		public void Reset() { _Items = Walk().GetEnumerator(); }
		public void Dispose() { }
	}
}
