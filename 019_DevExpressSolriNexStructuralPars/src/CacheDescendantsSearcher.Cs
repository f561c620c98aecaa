using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.SolriNex.StructuralParser;

namespace DevExpress.SolriNex.StructuralParser {
	class CacheDescendantsSearcher {
		private Dictionary<IProjectElement, Hashtable> _TypesWithAncestors = new Dictionary<IProjectElement, Hashtable>();
		private ISourceTreeResolver _Resolver;

		private int GetStringCode(string text){
			if (text == null) return 0;
			return text.GetHashCode();
		}

		private bool CompareStrings(string first, string second) {
			return first == second;
		}

		public CacheDescendantsSearcher(ISourceTreeResolver resolver){
			_Resolver = resolver;
		}

		private ITypeElement [] GetDescendants(IProjectElement project, ITypeElement target){
			ProjectElement projectElement = project as ProjectElement;
			if (target == null || projectElement == null || projectElement.SourceModel == null) return null;

			Hashtable symbols = projectElement.SourceModel.ProjectSymbols;
			if (symbols == null) return null;

			Hashtable typesPerAncestors;
			if (_TypesWithAncestors.TryGetValue(projectElement, out typesPerAncestors))
				return GetDescendants(typesPerAncestors, target.Name);

			typesPerAncestors = new Hashtable();
			_TypesWithAncestors[projectElement] = typesPerAncestors;
			return GetDescendants(symbols, target, typesPerAncestors);
		}

		private ITypeElement[] GetDescendants(Hashtable typesPerAncestor, string ancestorName) {
			if (typesPerAncestor == null || String.IsNullOrEmpty(ancestorName)) return null;
			object current = typesPerAncestor[ancestorName];
			if (current == null) return null;
			List<ITypeElement> types = current as List<ITypeElement>;
			if (types == null || types.Count == 0) return null;
			return types.ToArray();
		}

		private ITypeElement[] GetDescendants(Hashtable symbols, ITypeElement target, Hashtable typesPerAncestors) {
			List<ITypeElement> Result = new List<ITypeElement>();
			ITypeElement current;
			foreach (object element in symbols.Values) {
				if (element is ITypeElement) {
					current = (ITypeElement)element;
					if (ContainsAncestor(current, target.Name, typesPerAncestors) && current.DescendsFrom(_Resolver, target))
						Result.Add(current);
				}
			}
			return Result.ToArray();
		}

		private bool ContainsAncestor(ITypeElement target, string ancetorName, Hashtable typesPerAncestors) {
			if (target == null || String.IsNullOrEmpty(ancetorName)) return false;

			if (typesPerAncestors != null)
				SaveTargetInHash(target, typesPerAncestors);
				
			ITypeReferenceExpression primaryAncestor = target.PrimaryAncestor;
			if (primaryAncestor != null && CompareStrings(primaryAncestor.Name, ancetorName))
				return true;
			ITypeReferenceExpressionCollection secondaryAncestors = target.SecondaryAncestors;
			if (secondaryAncestors != null && secondaryAncestors.Count > 0) {
				for (int i = 0; i < secondaryAncestors.Count; i++) {
					ITypeReferenceExpression item = secondaryAncestors[i];
					if (item != null && CompareStrings(item.Name, ancetorName))
						return true;
				}
			}

			return false;
		}

		private void SaveTargetInHash(ITypeElement target, Hashtable typesPerAncestors) {
			if (target == null || typesPerAncestors == null) return;

			ITypeReferenceExpression primaryAncestor = target.PrimaryAncestor;
			string primaryAncestorName;
			if (primaryAncestor != null) {
				primaryAncestorName = primaryAncestor.Name;
				SavePerName(target, typesPerAncestors, primaryAncestorName);
			}
			ITypeReferenceExpressionCollection secondaryAncestors = target.SecondaryAncestors;
			if (secondaryAncestors != null && secondaryAncestors.Count > 0) {
				for (int i = 0; i < secondaryAncestors.Count; i++) {
					ITypeReferenceExpression item = secondaryAncestors[i];
					if (item != null)
						SavePerName(target, typesPerAncestors, item.Name);
				}
			}
		}

		private void SavePerName(ITypeElement target, Hashtable typesPerAncestors, string name) {
			List<ITypeElement> Current = typesPerAncestors[name] as List<ITypeElement>;
			if (Current == null) {
				Current = new List<ITypeElement>();
				typesPerAncestors[name] = Current;
			}
			if (Current.Contains(target)) return;
			Current.Add(target);
		}

		public ITypeElement [] GetDescendants(ITypeElement target)
		{
			if (target == null) return null;
			ISolutionElement Solution = target.Solution;
			if (Solution == null) return GetDescendants(target.Project, target);
			List<ITypeElement> Result = new List<ITypeElement>();
			ITypeElement [] Current;
			foreach (IProjectElement Project in Solution.Projects) {
				Current = GetDescendants(Project, target);
				if (Current != null) Result.AddRange(Current);
			}
			return Result.ToArray();
		}
	}
}
