using System.Collections;
using System.Collections.Generic;
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	/// <summary>
	/// The parameters and locals of a member, each with its references in tree order. Rules that
	/// change the tree tell the cache, so that it keeps matching the tree.
	/// </summary>
	public class VariablesCache : IEnumerable<IBaseVariable> {
		readonly IElement _Scope;
		readonly List<IBaseVariable> _Declarations = new List<IBaseVariable>();
		readonly Dictionary<IBaseVariable, List<IElement>> _References = new Dictionary<IBaseVariable, List<IElement>>();
		readonly Dictionary<IElement, IBaseVariable> _DeclarationOf = new Dictionary<IElement, IBaseVariable>();
		public VariablesCache(INormalizationResolverProvider provider, IElement element, IEnumerable<IBaseVariable> variables) {
			_Scope = element is IMemberElement ? element : element.ParentMethodOrPropertyOrEvent;
			foreach (IBaseVariable variable in variables) {
				_Declarations.Add(variable);
				_References[variable] = new List<IElement>();
				foreach (IElement reference in provider.GetReferences(_Scope, variable))
					AddReference(variable, reference);
			}
		}
		void AddReference(IBaseVariable declaration, IElement reference) {
			_References[declaration].Add(reference);
			_DeclarationOf[reference] = declaration;
		}
		void RemoveReference(IElement reference) {
			IBaseVariable declaration;
			if (!_DeclarationOf.TryGetValue(reference, out declaration))
				return;
			_DeclarationOf.Remove(reference);
			_References[declaration].Remove(reference);
		}
		/// <summary>
		/// The member whose variables these are.
		/// </summary>
		public IElement Scope { get { return _Scope; } }
		public IBaseVariable GetDeclaration(IElementReferenceExpression reference) {
			IBaseVariable result;
			if (reference == null || !_DeclarationOf.TryGetValue(reference, out result))
				return null;
			return result;
		}
		public IEnumerable<IElement> GetReferences(IBaseVariable declaration) {
			List<IElement> references;
			if (declaration == null || !_References.TryGetValue(declaration, out references))
				return new List<IElement>();
			List<IElement> result = new List<IElement>(references);
			result.Sort(delegate(IElement first, IElement second) {
				return NormalizationUtils.GetLogicalRange(first).Start.CompareTo(NormalizationUtils.GetLogicalRange(second).Start);
			});
			return result;
		}
		/// <summary>
		/// The references inside oldExpression now stand at the same places in newExpression, a
		/// copy of it.
		/// </summary>
		public void ReplaceReferences(IExpression oldExpression, IExpression newExpression) {
			List<IElement> oldElements = NormalizationUtils.GetElements(oldExpression);
			List<IElement> newElements = NormalizationUtils.GetElements(newExpression);
			for (int i = 0; i < oldElements.Count && i < newElements.Count; i++) {
				IBaseVariable declaration;
				if (!_DeclarationOf.TryGetValue(oldElements[i], out declaration))
					continue;
				RemoveReference(oldElements[i]);
				AddReference(declaration, newElements[i]);
			}
		}
		/// <summary>
		/// A reference to declaration was replaced by newExpression, a copy of expression: the
		/// references inside the copy are added where those inside expression are.
		/// </summary>
		public void ReplaceReference(IBaseVariable declaration, IElement reference, IExpression expression, IExpression newExpression) {
			RemoveReference(reference);
			List<IElement> elements = NormalizationUtils.GetElements(expression);
			List<IElement> newElements = NormalizationUtils.GetElements(newExpression);
			for (int i = 0; i < elements.Count && i < newElements.Count; i++) {
				IBaseVariable referenced;
				if (_DeclarationOf.TryGetValue(elements[i], out referenced))
					AddReference(referenced, newElements[i]);
			}
		}
		/// <summary>
		/// The declaration leaves the cache. With rebindReferences, its references go to the other
		/// variable of the same name (the parameter a local shadowed); otherwise they leave too.
		/// </summary>
		public void RemoveDeclaration(IBaseVariable declaration, bool rebindReferences) {
			if (declaration == null || !_References.ContainsKey(declaration))
				return;
			List<IElement> references = _References[declaration];
			_Declarations.Remove(declaration);
			_References.Remove(declaration);
			IBaseVariable target = rebindReferences ? FindDeclaration(declaration.Name) : null;
			foreach (IElement reference in references) {
				_DeclarationOf.Remove(reference);
				if (target != null)
					AddReference(target, reference);
			}
		}
		public void RemoveDeclaration(IBaseVariable declaration) {
			RemoveDeclaration(declaration, false);
		}
		/// <summary>
		/// A new declaration takes the place of an old one, with its references.
		/// </summary>
		public void ReplaceDeclaration(IBaseVariable oldDeclaration, IBaseVariable newDeclaration) {
			int index = _Declarations.IndexOf(oldDeclaration);
			if (index < 0)
				return;
			List<IElement> references = _References[oldDeclaration];
			_Declarations[index] = newDeclaration;
			_References.Remove(oldDeclaration);
			_References[newDeclaration] = references;
			foreach (IElement reference in references)
				_DeclarationOf[reference] = newDeclaration;
		}
		/// <summary>
		/// The reference is no longer in the tree.
		/// </summary>
		public void RemoveReferenceElement(IElement reference) {
			RemoveReference(reference);
		}
		IBaseVariable FindDeclaration(string name) {
			foreach (IBaseVariable declaration in _Declarations)
				if (declaration.Name == name)
					return declaration;
			return null;
		}
		public IEnumerator<IBaseVariable> GetEnumerator() {
			return new List<IBaseVariable>(_Declarations).GetEnumerator();
		}
		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}
}
