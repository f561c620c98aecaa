using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using DevExpress.SolriNex.Common;

namespace DevExpress.SolriNex.StructuralParser
{
	/// <summary>
	/// The Source Model's services over the solution the host loads: lookups in its source trees,
	/// declarations through the source tree resolver, and settings kept in memory per solution or
	/// project and page. The cache notifications need no work, as nothing is cached here.
	/// </summary>
	public class SourceModelService : ISourceModelService
	{
		/// <summary>
		/// Settings read and written by section and key.
		/// </summary>
		class Storage : IDecoupledStorage
		{
			readonly Dictionary<string, bool> _Values = new Dictionary<string, bool>();
			public bool ReadBoolean(string section, string key, bool defaultValue)
			{
				bool result;
				return _Values.TryGetValue(section + "/" + key, out result) ? result : defaultValue;
			}
			public void WriteBoolean(string section, string key, bool value)
			{
				_Values[section + "/" + key] = value;
			}
		}
		readonly SolutionElement _Solution;
		readonly Dictionary<string, IDecoupledStorage> _Storages = new Dictionary<string, IDecoupledStorage>();
		ProjectElement _ActiveProject;

		public SourceModelService(SolutionElement solution)
		{
			_Solution = solution;
		}
		SourceTreeResolver Resolver
		{
			get { return ParserServices.SourceTreeResolver as SourceTreeResolver; }
		}
		static LanguageElementCollection Collect(LanguageElement element, Predicate<IElement> match, bool findRecursive)
		{
			LanguageElementCollection result = new LanguageElementCollection();
			if (element == null)
				return result;
			IElementFilter filter = new PredicateElementFilter(match);
			IElementCollection found = findRecursive ? ElementCollector.CollectElements(element.Children, filter) : ElementCollector.CollectDirectChildren(element, filter);
			foreach (IElement item in found)
				if (item is LanguageElement)
					result.Add((LanguageElement)item);
			return result;
		}
		static string GetKey(LanguageElement owner, string category, string page)
		{
			return (owner == null ? string.Empty : owner.Name) + "/" + category + "/" + page;
		}

		public bool InMacroCall(LanguageElement element) { return false; }
		public void OnFarCacheChanged() { }
		public void ReloadProjectDefines(ProjectElement project) { }
		public void OnFarCacheInSync() { }
		public void OnAfterCacheElementUpdate(ProjectElement project, string fileName) { }
		public void OnBeforeCacheElementUpdate(ProjectElement project, string fileName) { }
		public void OnProjectItemLoaded(ProjectElement project, string fileName) { }
		public void OnProjectItemParsed(ProjectElement project, string fileName) { }
		public void OnAfterPreprocessMacro(string fileName, IDocument document, LanguageElement aElement) { }

		public LanguageElementCollection GetTypes(LanguageElement element) { return GetTypes(element, false); }
		public LanguageElementCollection GetTypes(LanguageElement element, bool findRecursive) { return Collect(element, ElementFilters.IsType, findRecursive); }
		public LanguageElementCollection GetNamespaces(LanguageElement element) { return GetNamespaces(element, false); }
		public LanguageElementCollection GetNamespaces(LanguageElement element, bool findRecursive) { return Collect(element, e => e is INamespaceElement, findRecursive); }
		public LanguageElementCollection GetTypesOrNamespaces(LanguageElement element) { return GetTypesOrNamespaces(element, false); }
		public LanguageElementCollection GetTypesOrNamespaces(LanguageElement element, bool findRecursive) { return Collect(element, ElementFilters.IsTypeOrNamespace, findRecursive); }
		public LanguageElementCollection GetMembers(LanguageElement element) { return GetMembers(element, false); }
		public LanguageElementCollection GetMembers(LanguageElement element, bool findRecursive) { return Collect(element, ElementFilters.IsMember, findRecursive); }
		public LanguageElement FindElement(LanguageElementCollection elements, string name)
		{
			return LiteModelUtils.FindElement(elements, name, true) as LanguageElement;
		}
		public LanguageElement FindElementByFullName(LanguageElementCollection elements, string fullName)
		{
			foreach (LanguageElement element in elements)
				if (element.FullName == fullName)
					return element;
			return null;
		}
		public LanguageElementCollection FindElements(LanguageElementCollection elements, string name)
		{
			LanguageElementCollection result = new LanguageElementCollection();
			foreach (LanguageElement element in elements)
				if (element.Name == name)
					result.Add(element);
			return result;
		}
		public LanguageElement FindMember(LanguageElement element, string name) { return FindElement(GetMembers(element), name); }
		public LanguageElementCollection FindMembers(LanguageElement element, string name) { return FindElements(GetMembers(element), name); }
		public ITypeElement FindType(string typeName)
		{
			foreach (IProjectElement project in _Solution.Projects)
			{
				ITypeElement result = project.FindElementByFullName(typeName) as ITypeElement;
				if (result != null)
					return result;
			}
			return null;
		}
		public ITypeElement FindType(string typeToFind, LanguageElement startNode)
		{
			ITypeElement result = Resolver == null || startNode == null ? null : Resolver.ResolveType(startNode, typeToFind) as ITypeElement;
			return result ?? FindType(typeToFind);
		}
		public LanguageElement FindTypeOrNamespace(LanguageElement element, string name) { return FindTypeOrNamespace(element, name, false); }
		public LanguageElement FindTypeOrNamespace(LanguageElement element, string name, bool recursive)
		{
			return FindElement(GetTypesOrNamespaces(element, recursive), name);
		}
		/// <summary>
		/// A location is a dotted path of names from the element down.
		/// </summary>
		public LanguageElement FindElementByLocation(LanguageElementCollection elements, string location)
		{
			if (string.IsNullOrEmpty(location))
				return null;
			string[] names = location.Split('.');
			LanguageElement result = FindElement(elements, names[0]);
			for (int i = 1; i < names.Length && result != null; i++)
				result = FindElement(Collect(result, e => true, false), names[i]);
			return result;
		}
		public Namespace FindNamespaceByLocation(LanguageElement element, string location)
		{
			return FindTypeOrNamespaceByLocation(element, location) as Namespace;
		}
		public LanguageElement FindTypeOrNamespaceByLocation(LanguageElement element, string location)
		{
			return FindElementByLocation(GetTypesOrNamespaces(element), location);
		}
		/// <summary>
		/// Hand-built trees carry no comments.
		/// </summary>
		public CommentCollection GetComments(CodeElement element) { return new CommentCollection(); }
		/// <summary>
		/// The innermost expression whose range holds the range given.
		/// </summary>
		public Expression GetExpressionInRange(LanguageElement element, SourceRange range)
		{
			Expression result = null;
			foreach (IElement expression in ElementCollector.Collect(element, new ElementTypeFilter(typeof(Expression))))
				if (((SourceRange)expression.FirstRange).Contains(range))
					result = (Expression)expression;
			return result;
		}
		public IElement GetDeclaration(IElement element) { return Resolver == null ? null : Resolver.GetDeclaration(element); }
		public IElement GetDeclaration(IElement element, bool restore) { return GetDeclaration(element); }
		public IElement GetDeclaration(IElement start, string identifier) { return Resolver == null ? null : Resolver.FindLocalDeclaration(start, identifier); }
		public IElement GetDeclaration(IElement start, string identifier, bool restore) { return GetDeclaration(start, identifier); }
		public ITypeElement[] GetBaseTypes(ITypeElement element) { return Resolver == null ? null : Resolver.ResolveBaseTypes(element); }
		public ITypeElement[] GetAllBaseTypes(ITypeElement element) { return Resolver == null ? null : Resolver.ResolveAllBaseTypes(element); }
		public string GetProjectConfigurationName(ProjectElement project) { return "Debug"; }
		public string StripNamespace(string typeFullName)
		{
			if (typeFullName == null)
				return null;
			return typeFullName.Substring(typeFullName.LastIndexOf('.') + 1);
		}
		public StringCollection GetAspImportedNamespaces(ProjectElement project) { return project == null ? new StringCollection() : project.ImportedNamespaces; }
		public SourceFileBuildAction GetBuildAction(SourceFile fileNode) { return SourceFileBuildAction.Compile; }
		public IDecoupledStorage GetStorage(SolutionElement solution, string page) { return GetStorage(solution, null, page); }
		public IDecoupledStorage GetStorage(SolutionElement solution, string category, string page) { return GetStorage(GetKey(solution, category, page)); }
		public IDecoupledStorage GetStorage(ProjectElement project, string page) { return GetStorage(project, null, page); }
		public IDecoupledStorage GetStorage(ProjectElement project, string category, string page) { return GetStorage(GetKey(project, category, page)); }
		IDecoupledStorage GetStorage(string key)
		{
			IDecoupledStorage result;
			if (!_Storages.TryGetValue(key, out result))
				_Storages.Add(key, result = new Storage());
			return result;
		}
		/// <summary>
		/// The first project of the solution until another is made active.
		/// </summary>
		public ProjectElement ActiveProject
		{
			get
			{
				if (_ActiveProject == null)
					foreach (IProjectElement project in _Solution.Projects)
						return project as ProjectElement;
				return _ActiveProject;
			}
			set { _ActiveProject = value; }
		}
		[Obsolete("Use ActiveSolution instead.")]
		public SolutionElement SolutionNode { get { return ActiveSolution; } }
		public SolutionElement ActiveSolution { get { return _Solution; } }
		public bool UsePostponedParsing { get { return false; } }
	}
}
