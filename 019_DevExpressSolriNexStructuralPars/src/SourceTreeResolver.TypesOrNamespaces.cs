/*
 * Resolves a simple name, seen from a starting element, to the declarations it may refer to, by
 * trying a fixed sequence of lookup strategies and stopping at the first that yields something.
 * SearchForDeclarations is the broadest entry: it tries local scopes, members, namespaces, module
 * members, imports, types and namespaces, included files and query translations, in that order.
 * The type and namespace part goes through FindAliasesOrTypesOrNamespaces into
 * FindTypesOrNamespaces, which walks about twenty sources from closest scope to global. Most hits
 * pass through GenericElementActivator using the referring expression. Named-argument lookups
 * share a per-resolver cache, _NamedArgumentsCache.
 */
namespace DevExpress.SolriNex.StructuralParser {
	using System;
	using System.Collections;
	using System.Collections.Specialized;

	using DevExpress.SolriNex.Common;
	using DevExpress.ZenmeRix.Parser;
	using DevExpress.ZenmeRix.Parser.InternalElements;

public partial class SourceTreeResolver : ISourceTreeResolver {

	#region FindTypesOrNamespaces
	/// <summary>
	/// Returns an empty list, never null, when start or name is null or empty. Sources are tried
	/// from the nearest scope outward: XAML file, ASPX declaration, using declarations, type
	/// parameters, current and parent types, namespaces, referenced assemblies, full-name and
	/// project-wide lookups, includes and global namespaces. With breakOnFirstFound the first hit
	/// is returned alone. Without it, every hit is appended, and nothing removes duplicates.
	/// </summary>
	private IElementCollection FindTypesOrNamespaces(IElement start, string name, bool breakOnFirstFound) {
		IElementCollection list = new IElementCollection();
		if (start == null || name == null || name == string.Empty)
			return list;
		IElement result = null;
		// Used only by the two project-wide lookups further down; the other helpers take no case
		// flag here.
		bool caseSensitive = IsLanguageCaseSensitive(start);
		result = FindIfXamlFile(start);
		if (result != null) {
			list.Add(result);
			if (breakOnFirstFound)
				return list;
		}
		// The ASPX declaration is only looked for when start's own name matches the requested
		// name.
		bool namesMatch = LiteModelUtils.NamesMatch(start, name);
		if (namesMatch) {
			result = FindAspxDeclaration(start);
			if (result != null) {
				list.Add(result);
				if (breakOnFirstFound)
					return list;
			}
		}
		result = FindInUsingDeclaration(start, start as IExpression, name);
		if (result != null) {
			list.Add(result);
			if (breakOnFirstFound)
				return list;
		}
		result = FindTypeForTypeParameter(start, name);
		if (result != null) {
			list.Add(result);
			if (breakOnFirstFound)
				return list;
		}
		result = FindInTheCurrentType(start, name);
		if (result != null) {
			list.Add(result);
			if (breakOnFirstFound)
				return list;
		}
		result = FindInTheParentTypes(start, name);
		if (result != null) {
			list.Add(result);
			if (breakOnFirstFound)
				return list;
		}
		// This parent-level using lookup runs before the namespace searches. A second call with a
		// trailing true comes after them.
		result = FindInParentLevelUsingDeclaration(start, start as IExpression, name);
		if (result != null) {
			list.Add(result);
			if (breakOnFirstFound)
				return list;
		}
		result = FindInTheCurrentNamespace(start, name);
		if (result != null) {
			list.Add(result);
			if (breakOnFirstFound)
				return list;
		}
		result = FindInParentNamespaces(start, name);
		if (result != null) {
			list.Add(result);
			if (breakOnFirstFound)
				return list;
		}
		result = FindInParentLevelUsingDeclaration(start, start as IExpression, name, true);
		if (result != null) {
			list.Add(result);
			if (breakOnFirstFound)
				return list;
		}
		result = FindInFileLevelUsingDeclaration(start, start as IExpression, name, true);
		if (result != null) {
			list.Add(result);
			if (breakOnFirstFound)
				return list;
		}
		result = FindInDefaultNamespace(start, name);
		if (result != null) {
			list.Add(result);
			if (breakOnFirstFound)
				return list;
		}
		// Referenced namespaces may add several elements at once, so the early exit checks the
		// list count instead of a single result.
		list.AddRange(FindInReferencedNamespaces(start, name, breakOnFirstFound));
		if (breakOnFirstFound && list.Count > 0)
			return list;
		result = FindInReferencedToThisAssemblyNamespaces(start, name);
		if (result != null) {
			list.Add(result);
			if (breakOnFirstFound)
				return list;
		}
		result = FindElementByFullName(start, name);
		if (result != null) {
			list.Add(result);
			if (breakOnFirstFound)
				return list;
		}
		result = FindInProjectByFullName(start, name, caseSensitive);
		if (result != null) {
			list.Add(result);
			if (breakOnFirstFound)
				return list;
		}
		result = FindInsideIncludedFiles(start, name);
		if (result != null) {
			list.Add(result);
			if (breakOnFirstFound)
				return list;
		}
		result = FindInProjectBySimpleName(start, name, caseSensitive);
		if (result != null) {
			list.Add(result);
			if (breakOnFirstFound)
				return list;
		}
		result = FindInGlobalNamespaces(start, name);
		if (result != null) {
			list.Add(result);
			if (breakOnFirstFound)
				return list;
		}
		return list;
	}
	/// <summary>
	/// Collects the project's imported namespaces that resolve to a namespace element, keeps their
	/// order and drops repeats, then searches the name in them. Returns null when start has no
	/// files or no project.
	/// </summary>
	private IElement FindInReferencedToThisAssemblyNamespaces(IElement start, string name) {
		if (start == null || name == null || name == string.Empty)
			return null;
		if (start.Files == null || start.Files.Count == 0)
			return null;
		IProjectElement project = GetProject(start);
		if (project == null)
			return null;
		bool skipNamespaces = CheckSkipNamespaces(start);
		bool caseSensitive = IsLanguageCaseSensitive(start);
		StringCollection allNamespaces = project.ImportedNamespaces;
		StringCollection processedNamespaces = new StringCollection();
		foreach (string nmspName in allNamespaces) {
			INamespaceElement nmspFile = project.FindElementByFullName(nmspName) as INamespaceElement;
			// Names that do not resolve to an INamespaceElement, such as imports that name a type,
			// are left out of the search list.
			if (nmspFile != null && processedNamespaces.Contains(nmspName) == false)
				processedNamespaces.Add(nmspName);
		}
		return FindInReferencedNamespaces(project, start, processedNamespaces, name, caseSensitive, skipNamespaces, false);
	}
	/// <summary>
	/// Takes the first hit of a break-on-first search. It also covers a null result from the
	/// built-in type branch.
	/// </summary>
	private IElement FindAliasOrTypeOrNamespace(IElement start, string name) {
		IElementCollection list = FindAliasesOrTypesOrNamespaces(start, name, true);
		if (list != null && list.Count > 0)
			return list[0];
		return null;
	}
	/// <summary>
	/// A built-in type name is first rewritten to its full type name and looked up by that alone. A
	/// miss there returns null, not an empty list, so callers must check for null. Otherwise an
	/// alias wins over any type or namespace, whatever breakOnFirstFound says.
	/// </summary>
	private IElementCollection FindAliasesOrTypesOrNamespaces(IElement start, string name, bool breakOnFirstFound) {
		IElementCollection list = new IElementCollection();
		IElement result = null;
		IProjectElement project = GetProject(start);
		if (project != null && project.IsBuiltInType(start, name)) {
			name = project.GetFullTypeName(start, name);
			result = FindElementByFullName(start, name);
			if (result != null) {
				list.Add(result);
				return list;
			} else
				return null;
		}
		result = FindAlias(start, name);
		if (result != null) {
			list.Add(result);
			return list;
		}
		IElementCollection declarations = FindTypesOrNamespaces(start, name, breakOnFirstFound);
		if (declarations != null)
			list.AddRange(declarations);
		return list;
	}
	#endregion

	/// <summary>
	/// InversionFilter around ConstructorFilter keeps every member except constructors.
	/// </summary>
	private IElementCollection FindAllMembersExceptConstructors(IElement start, IExpression expr, string name) {
		IElementCollection members = FindAllMembers(start, expr, null, name);
		InversionFilter filter = new InversionFilter(new ConstructorFilter());
		return ElementCollector.CollectElements(members, filter);
	}

	#region FindMembersInImportedTypes
	/// <summary>
	/// Only imports that resolve to a type, not a namespace, are searched for members. The first
	/// import in list order with a non-empty result wins. Returns null for bad input or a missing
	/// file or project, and IElementCollection.Empty when there are no imports or no match.
	/// </summary>
	private IElementCollection FindMembersInImportedTypes(IElement start, IExpression expr, IExpressionCollection arguments, string name, bool resolveMethodGroup) {
		if (start == null || name == null || name == string.Empty)
			return null;
		IProjectElement project = GetProject(start);
		if (start.Files == null || start.Files.Count == 0)
			return null;
		// Imports are taken from the first file of start only.
		ISourceFile file = start.Files[0];
		if (project == null)
			return null;
		StringCollection importedNamespaces = GetFileImportedNamespaces(project, file);
		if (importedNamespaces == null || importedNamespaces.Count == 0)
			return IElementCollection.Empty;
		bool caseSensitive = IsLanguageCaseSensitive(start);
		int count = importedNamespaces.Count;
		for (int i = 0; i < count; i++) {
			string namespaceName = importedNamespaces[i];
			IElement namespaceOrType = FindElementByFullName(project, namespaceName, caseSensitive);
			if (namespaceOrType is ITypeElement) {
				IElementCollection list = FindMembers(namespaceOrType, expr, arguments, name, resolveMethodGroup);
				if (list != null && list.Count > 0)
					return list;
			}
		}
		return IElementCollection.Empty;
	}
	#endregion

	#region FindModuleMembersInReferencedNamespaces
	/// <summary>
	/// Only imports that resolve to a namespace are searched for module members. Null and empty
	/// returns follow the same rules as FindMembersInImportedTypes.
	/// </summary>
	private IElementCollection FindModuleMembersInReferencedNamespaces(IElement start, string name) {
		if (start == null || name == null || name == string.Empty)
			return null;
		IProjectElement project = GetProject(start);
		if (start.Files == null || start.Files.Count == 0)
			return null;
		ISourceFile file = start.Files[0];
		if (project == null)
			return null;
		StringCollection importedNamespaces = GetFileImportedNamespaces(project, file);
		if (importedNamespaces == null || importedNamespaces.Count == 0)
			return IElementCollection.Empty;
		bool caseSensitive = IsLanguageCaseSensitive(start);
		// Walks the imports from last to first, so a later import takes precedence over an earlier
		// one.
		for (int i = importedNamespaces.Count - 1; i >= 0; i--) {
			string namespaceName = importedNamespaces[i];
			IElement namespaceOrType = FindElementByFullName(project, namespaceName, caseSensitive);
			if (namespaceOrType != null) {
				IElementCollection list = null;
				if (namespaceOrType is INamespaceElement)
					list = FindModuleMembers(namespaceOrType, name, caseSensitive);
				if (list != null && list.Count > 0)
					return list;
			}
		}
		return IElementCollection.Empty;
	}
	#endregion



	/// <summary>
	/// Defaults to no argument filtering and to resolving method groups.
	/// </summary>
	private IElementCollection FindAllMembers(IElement start, IExpression expr, IExpressionCollection arguments, string name) {
		return FindAllMembers(start, expr, arguments, name, false, true);
	}
	/// <summary>
	/// Passes isNamespace as false.
	/// </summary>
	private IElementCollection FindAllMembers(IElement start, IExpression expr, IExpressionCollection arguments, string name, bool filterByArguments, bool resolveMethodGroup) {
		return FindAllMembers(start, expr, arguments, name, false, filterByArguments, resolveMethodGroup);
	}
	/// <summary>
	/// True when expr is the parent member's name qualifier itself or is nested inside it.
	/// </summary>
	private bool IsInsideNameQualifier(IExpression expr) {
		if (expr == null)
			return false;
		IMemberElement member = expr.ParentMember;
		if (member == null)
			return false;
		IExpression nameQualifier = member.NameQualifier;
		if (nameQualifier == null)
			return false;
		return (expr == nameQualifier) || expr.IsParentedBy(nameQualifier);
	}
	/// <summary>
	/// Searches the current type, then its base hierarchy, then enclosing types, and returns the
	/// first non-empty list. The outer-type step is given neither the arguments nor the filter
	/// flags. When all three steps miss, the result of the last step is returned, which may be null
	/// or empty.
	/// </summary>
	private IElementCollection FindAllMembers(IElement start, IExpression expr, IExpressionCollection arguments, string name, bool isNamespace, bool filterByArguments, bool resolveMethodGroup) {
		if (start == null || name == null || name == string.Empty)
			return null;
		IElementCollection list = new IElementCollection();
		#region 1. - search in the current class
		list = FindMembersInTheCurrentType(start, expr, arguments, name, filterByArguments, resolveMethodGroup);
		if (list != null && list.Count != 0)
			return list;
		#endregion
		#region 2. - search in the parent classes
		list = FindMembersInHierarchy(start, expr, arguments, name, filterByArguments, resolveMethodGroup);
		if (list != null && list.Count != 0)
			return list;
		#endregion
		#region 3. - search in the parent types, if any
		list = FindMembersInOuterTypes(start, expr, name);
		if (list != null && list.Count != 0)
			return list;
		#endregion
		return list;
	}
	/// <summary>
	/// Same include search as the overload below, but activates a generic result against expr.
	/// </summary>
	private IElement FindInsideIncludedFiles(IElement start, IExpression expr, string name) {
		IElement result = FindInsideIncludedFiles(start, name);
		if (result != null)
			return GenericElementActivator.ActivateGenericElementIfNeeded(this, result, expr);
		return null;
	}
	private IElement FindInsideIncludedFiles(IElement start, string name) {
		if (start == null || name == null || name == string.Empty)
			return null;
		IProjectElement project = GetProject(start);
		// For C++ code without an owning project, includes are searched in the active project.
		if (project == null && ParserServices.IsInCPlusPlus(start))
			project = SourceModelService.ActiveProject;
		if (project == null)
			return null;
		// A start element without files searches the includes under an empty file name.
		if (start.Files == null || start.Files.Count == 0)
			return project.FindElementInsideIncludes(string.Empty, name);
		ISourceFile file = start.Files[0];
		return project.FindElementInsideIncludes(file.Name, name);
	}
	/// <summary>
	/// A member counts here when its own name is a qualified name in the member's language.
	/// </summary>
	private bool IsInterfaceMember(IMemberElement member) {
		if (member == null)
			return false;
		string name = member.Name;
		if (name == null || name.Length == 0)
			return false;
		string languageIDFrom = LanguageService.GetLanguageID(member);
		return LanguageService.IsQualifiedName(name, languageIDFrom);
	}
	/// <summary>
	/// Copies the type's members into an element collection, filters them to properties that match
	/// the arguments with overload resolution on, and then picks an indexer from what is left.
	/// </summary>
	private IElement FindIndexerInCurrentType(ITypeElement type, IExpressionCollection arguments) {
		if (type == null || arguments == null)
			return null;
		ICollection members = LiteModelUtils.GetMembers(type);
		IElementCollection elements = new IElementCollection();
		elements.AddRange(members);
		members = FilterIndexers(elements, arguments, true, false);
		return FindIndexer(members, arguments);
	}
	/// <summary>
	/// First narrows the members to properties. Only when filterByArguments is set does it also
	/// apply the parameter filter, whose third constructor argument is true.
	/// </summary>
	private IElementCollection FilterIndexers(IElementCollection members, IExpressionCollection arguments, bool filterByArguments, bool skipOverloadResolution) {
		IElementCollectionFilter typeFilter = ElementFilters.Property;
		members = typeFilter.Apply(members);
		if (filterByArguments) {
			MemberWithParametersFilter setter = new MemberWithParametersFilter(this, arguments, true);
			setter.SkipOverloadResolution = skipOverloadResolution;
			members = setter.Apply(members);
		}
		return members;
	}
	/// <summary>
	/// Returns the first member, in enumeration order, that is an indexed property, is not named by
	/// a qualified name, and passes the parameter count and direction check against the arguments.
	/// </summary>
	private IElement FindIndexer(ICollection members, IExpressionCollection arguments) {
		if (arguments == null) 
			return null;
		if (members == null || members.Count == 0)
			return null;
		ParamsCountAndDirectionFilter filter = new ParamsCountAndDirectionFilter(arguments);
		IEnumerator items = members.GetEnumerator();
		while (items.MoveNext()) {
			IPropertyElement property = items.Current as IPropertyElement;
			if (property != null && property.IsIndexed && !this.IsInterfaceMember(property) && filter.Apply(property))
				return property;
		}
		return null;
	}
	/// <summary>
	/// Only base types are searched, in the order ResolveAllBaseTypes returns them. The enclosing
	/// or current type itself is not searched here. The first base type that has a matching indexer
	/// wins.
	/// </summary>
	private IElement FindIndexerInHierarchy(IElement type, IExpressionCollection arguments) {
		if (type == null || arguments == null) 
			return null;
		ITypeElement currentType = GetParentOrCurrentType(type);
		ITypeElement[] allBaseTypes = ResolveAllBaseTypes(currentType);
		if (allBaseTypes == null || allBaseTypes.Length == 0)
			return null;
		foreach (ITypeElement candidate in allBaseTypes) {
			IElement item = FindIndexerInCurrentType(candidate, arguments);
			if (item != null)
				return item;
		}
		return null;
	}
	/// <summary>
	/// A type parameter takes precedence over aliases, types and namespaces. Returns an empty list
	/// when neither matches.
	/// </summary>
	private IElementCollection FindDeclarationsForTypeReference(IElement start, string name) {
		IElementCollection list = new IElementCollection();
		IElement result = null;
		result = FindTypeParameter(start, name);
		if (result != null) {
			list.Add(result);
			return list;
		}
		result = FindAliasOrTypeOrNamespace(start, name);
		if (result != null) {
			list.Add(result);
			return list;
		}
		return list;
	}

	/// <summary>
	/// Only applies when expr is the direct child of a field that has a NodeLink, in a file whose
	/// Page directive has a MasterPageFile attribute. The attribute value is turned into a full
	/// path by the project, and the name is searched in that file's snapshots.
	/// </summary>
	private IElement FindMasterDeclaration(IExpression expr, string name) {
		if (expr == null || name == null || name.Length == 0)
			return null;
		if (expr.Files == null || expr.Files.Count == 0)
			return null;
		SourceFile file = expr.Files[0] as SourceFile;
		if (file == null)
			return null;
		IFieldElement currentField = expr.Parent as IFieldElement;
		if (currentField == null)
			return null;
		if (currentField.NodeLink == null)
			return null;
		PageDirective page = file.FindChildByElementType(LanguageElementType.Page) as PageDirective;
		if (page == null)
			return null;
		HtmlAttribute masterPageAtt = page.Attributes["MasterPageFile"];
		if (masterPageAtt == null)
			return null;
		string originalMasterPageName = masterPageAtt.Value;
		ProjectElement project = file.Project as ProjectElement;
		if (project == null)
			return null;
		string masterPageName = project.GetFullPath(originalMasterPageName);
		IElementCollection files = project.SourceModel.GetFileSnapshotList(masterPageName);
		bool caseSensitive = IsLanguageCaseSensitive(expr);
		IElement result = LiteModelUtils.FindElement(files, name, caseSensitive);
		if (result == null)
			return null;
		return result;
	}
	/// <summary>
	/// Returns false only in two cases: an enclosing ASPX tag variable that is not run at server,
	/// or an HTML attribute whose parent element has no runat attribute. Every other case,
	/// including having no such parent, allows the member search.
	/// </summary>
	private bool CheckMemberSearchInTags(IExpression expr) {
		if (expr == null)
			return false;
		IElement elementChecker = GetParentAspxVariableOrHtmlAttribute(expr);
		if (elementChecker == null)
			return true;
		IBaseVariable variable = elementChecker as IBaseVariable;
		HtmlAttribute attribute = elementChecker as HtmlAttribute;
		if (variable == null && attribute == null)
			return true;
		if (variable != null && variable.IsAspxTag == false)
			return true;
		if (variable != null && variable.IsRunAtServer)
			return true;
		if (attribute != null) {
			HtmlElement parent = attribute.Parent as HtmlElement;
			if (parent == null)
				return true;
			if (parent.Attributes["runat"] != null)
				return true;
		}
		return false;
	}
	/// <summary>
	/// Refuses member search when expr is, or lies inside, a base type reference of its enclosing
	/// type. For example, B in the base list of class C : B is not looked up among C's own members.
	/// </summary>
	private bool CanSearchMembers(IExpression expr) {
		if (expr == null) 
			return false;
		if (CheckMemberSearchInTags(expr) == false)
			return false;
		ITypeElement typeParent = expr.ParentType;
		if (typeParent == null)
			return true;
		if (IsBaseTypeReference(typeParent.PrimaryAncestor, expr))
			return false;
		ITypeReferenceExpressionCollection secondaryAncestors = typeParent.SecondaryAncestors;
		if (secondaryAncestors != null) {
			int count = secondaryAncestors.Count;
			for (int i = 0; i < count; i++) {
				if (IsBaseTypeReference(secondaryAncestors[i], expr)) {
					return false;
				}
			}
		}
		return true;
	}
	/// <summary>
	/// Module members are searched for Visual Basic code, and for C++ only when expr is a using
	/// statement. Both are excluded inside a member's name qualifier.
	/// </summary>
	private bool CanSearchModuleMembers(IExpression expr) {
		if (expr == null)
			return false;
		if (IsInsideNameQualifier(expr))
			return false;
		if (ParserServices.IsInVisualBasic(expr))
			return true;
		if (ParserServices.IsInCPlusPlus(expr) && expr.ElementType == LanguageElementType.UsingStatement)
			return true;
		return false;
	}
	private bool IsBaseTypeReference(ITypeReferenceExpression typeRef, IExpression expr) {
		if (typeRef == null)
			return false;
		if ((expr == typeRef) || expr.IsParentedBy(typeRef))
			return true;
		return false;
	}
	/// <summary>
	/// Returns the input unchanged when it is null or empty, or when there is no expression to
	/// activate against.
	/// </summary>
	private IElementCollection ActivateGenericElements(IElementCollection elements, IExpression expr) {
		if (elements == null || elements.Count == 0 || expr == null)
			return elements;
		return GenericElementActivator.ActivateGenericElements(this, elements, expr);
	}

	/// <summary>
	/// Accepts either the initializer itself or a direct child of one.
	/// </summary>
	private IAttributeVariableInitializer GetAttributeVariableInitializer(IElement element) {
		if (element == null)
			return null;
		if (element is IAttributeVariableInitializer)
			return (IAttributeVariableInitializer)element;
		return element.Parent as IAttributeVariableInitializer;
	}

	/// <summary>
	/// True for the name side of a named attribute argument, that is, the initializer or its left
	/// side, but not for its value.
	/// </summary>
	private bool IsReferenceOnNamedParam(IElement element) {
		IAttributeVariableInitializer initializer = GetAttributeVariableInitializer(element);
		if (initializer == null)
			return false;
		return (initializer == element) || (initializer.LeftSide == element);
	}
	/// <summary>
	/// Looks for the nearest Attribute or Annotation ancestor and returns the target of its call.
	/// Returns null if that ancestor is neither a call expression nor a call statement.
	/// </summary>
	private IExpression GetParentMethodReference(IExpression expr) {
		if (expr == null)
			return null;
		IElement parentAttr = expr.GetParent(LanguageElementType.Attribute, LanguageElementType.Annotation);
		if (parentAttr == null)
			return null;
		if (parentAttr is IMethodCallExpression) {
			IMethodCallExpression parentMethodCall = (IMethodCallExpression)parentAttr;
			return parentMethodCall.Source;
		} else if (parentAttr is IMethodCallStatement) {
			IMethodCallStatement parentMethodCall = (IMethodCallStatement)parentAttr;
			return parentMethodCall.Source;
		}
		return null;
	}
	/// <summary>
	/// Returns the first parameter whose name equals the named argument's left-side name, compared
	/// case-sensitively.
	/// </summary>
	private IElement FindParameterInMethodByArgument(IMethodElement method, IExpression expr) {
		if (method == null || expr == null)
			return null;
		IAttributeVariableInitializer initializer = GetAttributeVariableInitializer(expr);
		if (initializer == null || initializer.LeftSide == null)
			return null;
		string argumentKey = initializer.LeftSide.Name;
		for (int i = 0; i < method.Parameters.Count; i++) {
			IParameterElement parameter = method.Parameters[i];
			if (parameter != null && string.Compare(argumentKey, parameter.Name, false) == 0)
				return parameter;
		}
		return null;
	}
	/// <summary>
	/// The cache is keyed by the expression. Null is stored before the method is resolved, so a
	/// nested lookup of the same expression during FindFirstDeclaration returns null instead of
	/// recursing. The real result then replaces it.
	/// </summary>
	private IElement FindParameterForAttributeVariableInitializer(IExpression expr) {
		if (IsReferenceOnNamedParam(expr) == false)
			return null;
		IExpression methodRef = GetParentMethodReference(expr);
		if (methodRef == null)
			return null;
		if (_NamedArgumentsCache == null)
			_NamedArgumentsCache = new Hashtable();
		if (_NamedArgumentsCache.Contains(expr))
			return _NamedArgumentsCache[expr] as IElement;
		_NamedArgumentsCache.Add(expr, null);
		IMethodElement method = FindFirstDeclaration(methodRef) as IMethodElement;
		IElement result = method != null ? FindParameterInMethodByArgument(method, expr) : null;
		_NamedArgumentsCache[expr] = result;
		return result;
	}

	/// <summary>
	/// A name found in the file's alias table stops this search with null. Otherwise the order is
	/// current namespace, parent namespaces, parent-level usings and default namespace. Each
	/// namespace step filters its hits by arguments. As `a &amp;&amp; b || !c` groups as `(a
	/// &amp;&amp; b) || !c`, a step whose filtered list comes out empty still ends the search,
	/// returning that list, unless needToApplyExtensiveSearch is set.
	/// </summary>
	private IElementCollection FindMembersInNamespaces(IElement start, IExpression expr, IExpressionCollection arguments, string name, bool needToApplyExtensiveSearch, bool filterByParameters) {
		if (start == null || expr == null || string.IsNullOrEmpty(name))
			return null;
		#region S3692.
		ISourceFile file = start.FirstFile;
		if(file != null && file.AliasHash != null && file.AliasHash.ContainsKey(name))
			return null;
		#endregion
		#region S3693
		IElementCollection list = FindMembersInTheCurrentNamespace(start, name);
		if (list != null && list.Count != 0) {
			list = ActivateAndFilterByArguments(list, expr, arguments, filterByParameters, false);
			if (list != null && list.Count > 0 || !needToApplyExtensiveSearch)
				return list;
		}
		#endregion
		#region S3694
		list = FindMembersInParentNamespaces(start, name);
		if (list != null && list.Count != 0) {
			list = ActivateAndFilterByArguments(list, expr, arguments, filterByParameters, false);
			if (list != null && list.Count > 0 || !needToApplyExtensiveSearch)
				return list;
		}
		#endregion
		#region S3695
		// A hit from a parent-level using is activated and returned without filtering by
		// arguments.
		IElement element = FindInParentLevelUsingDeclaration(start, start as IExpression, name);
		if (element != null) {
			element = GenericElementActivator.ActivateGenericElementIfNeeded(this, element, expr);
			list = new IElementCollection();
			list.Add(element);
			return list;
		}
		#endregion
		#region S3696
		list = FindMembersInTheDefaultNamespace(start, name);
		if (list != null && list.Count != 0) {
			list = ActivateAndFilterByArguments(list, expr, arguments, filterByParameters, false);
			if (list != null && list.Count > 0 || !needToApplyExtensiveSearch)
				return list;
		}
		#endregion
		return null;
	}
	/// <summary>
	/// Maps an element inside a query expression to the element at the same name range in the
	/// query's translation. Returns null when the translation is itself a query, when the element
	/// is already inside it, or when the name range is empty. It also returns null when the lookup
	/// finds the same element under the same parent.
	/// </summary>
	private IElement FindElementInQueryTranslation(IElement element) {
		if (element == null)
			return null;
		IQueryExpression query = element.GetParent(LanguageElementType.QueryExpression) as IQueryExpression;
		if (query == null)
			return null;
		IExpression translation = query.Translation;
		if (translation == null || translation is IQueryExpression || element.IsParentedBy(translation))
			return null;
		if (element.FirstNameRange.IsEmpty)
			return null;
		IElement result = FindChildByNameRange(translation, element.FirstNameRange);
		if (result == null || (result == element && result.Parent == element.Parent))
			return null;
		return result;
	}
	/// <summary>
	/// Tries the sources from the narrowest scope outward and returns the first hit as a
	/// one-element list, or a member list. When nothing matches, a query translation is the last
	/// resort.
	/// </summary>
	private IElementCollection SearchForDeclarations(IElement start, IExpression expr, IExpressionCollection arguments, string name, bool isNamespace, bool filterByParameters, bool resolveMethodGroup) {
		if (start == null || name == null || name == string.Empty)
			return null;
		IElementCollection list = new IElementCollection();
		IElement element = null;
		// Elements directly under a file or namespace reference, such as using directives, skip
		// the local and member lookups.
		if (start.Parent is ISourceFile || start.Parent is INamespaceReference) {
			element = FindAliasOrTypeOrNamespace(start, name);
			if (element != null) {
				element = GenericElementActivator.ActivateGenericElementIfNeeded(this, element, expr);
				list.Add(element);
				return list;
			}
		}
		element = FindThisOrBaseReference(expr);
		if (element != null) {
			element = GenericElementActivator.ActivateGenericElementIfNeeded(this, element, expr);
			list.Add(element);
			return list;
		}
		#region Get Local Variables
		// The name side of a named argument is never taken as a local variable. A local that is
		// start itself is ignored.
		element = IsReferenceOnNamedParam(expr) ? null : FindLocalVariable(start, name);
		if (element != null && element != start) {
			IVariableDeclarationStatement varDecl = element as IVariableDeclarationStatement;
			// For an implicitly declared local, the name is first tried as a member, and a member
			// hit wins over the variable.
			if (varDecl != null && varDecl.IsImplicit) {
				IElementCollection implicitSearchResult = FindAllMembers(start, expr, arguments, name, filterByParameters, resolveMethodGroup);
				if (implicitSearchResult != null && implicitSearchResult.Count != 0)
					return implicitSearchResult;
			}
			GenericElementActivator.ActivateGenericElementIfNeeded(element, expr);
			list.Add(element);
			return list;
		}
		element = FindParameterForAttributeVariableInitializer(expr);
		if (element != null) {
			GenericElementActivator.ActivateGenericElementIfNeeded(element, expr);
			list.Add(element);
			return list;
		}
		#endregion
		element = FindInUsingDeclaration(start, expr, name);
		if (element != null) {
			element = GenericElementActivator.ActivateGenericElementIfNeeded(this, element, expr);
			list.Add(element);
			return list;
		}
		element = FindTypeParameter(start, name);
		if (element != null) {
			element = GenericElementActivator.ActivateGenericElementIfNeeded(this, element, expr);
			list.Add(element);
			return list;
		}
		element = FindMasterDeclaration(expr, name);
		if (element != null) {
			element = GenericElementActivator.ActivateGenericElementIfNeeded(this, element, expr);
			list.Add(element);
			return list;
		}
		IElementCollection searchResult = null;
		#region Get Members
		bool canSearchMembers = CanSearchMembers(expr);
		if (canSearchMembers) {
			ITypeElement currType = expr as ITypeElement;
			if (currType == null)
				currType = GetParentType(start);
			searchResult = FindAllMembers(currType, expr, arguments, name, isNamespace, filterByParameters, resolveMethodGroup);
			if (searchResult != null && searchResult.Count != 0) {
				IElement result = searchResult[0];
				// In a type reference, a member hit is accepted only if its first element is a
				// type, namespace or typedef. Otherwise the search goes on to namespaces.
				if (expr is ITypeReferenceExpression) {
					if (ElementFilters.IsTypeOrNamespace(result) ||
						IsTypeDefDeclaration(result))
						return searchResult;
				} else
					return searchResult;
			}
		}
		#endregion
		#region S3690.
		// Sets whether the namespace member search continues past steps whose argument filtering
		// removed every hit.
		bool applyExtensiveSearch = ParserServices.SupportsPrototypesAndImplementations(start);
		#endregion
		if (!isNamespace) {
			#region Get Members in Namespaces
			searchResult = FindMembersInNamespaces(start, expr, arguments, name, applyExtensiveSearch, filterByParameters);
			if (searchResult != null && searchResult.Count != 0)
				return searchResult;
			#endregion
		}
		// Gates the three module-related searches below: parent modules, imported types and
		// referenced modules, in that order.
		bool canSearchModuleMembers = CanSearchModuleMembers(expr);
		#region Get Namespaces/Classes in Namespaces (Get Structures for .NET)
		if (!isNamespace) {
			#region Find Member in Parent VB Modules
			if (canSearchModuleMembers) {
				IElementCollection moduleMembers = FindModuleMembersInParentNamespaces(start, name);
				if (moduleMembers != null && moduleMembers.Count != 0)
					return GenericElementActivator.ActivateGenericElements(this, moduleMembers, expr);
			}
			#endregion
		}
		#endregion
		#region Find Member in Imported Types
		if (!isNamespace) {
			if (canSearchModuleMembers) {
				IElementCollection importMembers = FindMembersInImportedTypes(start, expr, arguments, name, resolveMethodGroup);
				if (importMembers != null && importMembers.Count != 0)
					return GenericElementActivator.ActivateGenericElements(this, importMembers, expr);
			}
		}
		#endregion
		if (!isNamespace) {
			#region Find Member in Referenced Modules
			if (canSearchModuleMembers) {
				IElementCollection refMembers = FindModuleMembersInReferencedNamespaces(start, name);
				if (refMembers != null && refMembers.Count != 0)
					return GenericElementActivator.ActivateGenericElements(this, refMembers, expr);
			}
			#endregion
		}
		#region Get Global or Referenced Namespaces
		element = FindAliasOrTypeOrNamespace(start, name);
		if (element != null) {
			element = GenericElementActivator.ActivateGenericElementIfNeeded(this, element, expr);
			list.Add(element);
			return list;
		}
		#endregion
		#region Get Included Files
		element = FindInsideIncludedFiles(start, expr, name);
		if (element != null) {
			element = GenericElementActivator.ActivateGenericElementIfNeeded(this, element, expr);
			list.Add(element);
			return list;
		}
		#endregion
		#region Find Members in Using Directives
		element = FindInFileLevelUsingDeclaration(start, expr, name);
		if (element != null) {
			element = GenericElementActivator.ActivateGenericElementIfNeeded(this, element, expr);
			list.Add(element);
			return list;
		}
		#endregion
		if (list == null || list.Count == 0) {
			IExpression translation = FindElementInQueryTranslation(expr) as IExpression;
			if (translation == null)
				return list;
			// The translated expression is resolved through FindDeclarationForExpression, and its
			// result is returned in place of this search's.
			return FindDeclarationForExpression(translation);
		}
		return list;
	}
	/// <summary>
	/// Defaults are not a namespace, filter by arguments and resolve method groups.
	/// </summary>
	private IElementCollection FindDeclarations(IElement start, IExpression expr, IExpressionCollection arguments, string name) {
		return FindDeclarations(start, expr, arguments, name, false, true, true);
	}
	/// <summary>
	/// Takes filterByArguments before name, unlike the other overloads, and passes isNamespace as
	/// false.
	/// </summary>
	private IElementCollection FindDeclarations(IElement start, IExpression expr, IExpressionCollection arguments, bool filterByArguments, string name, bool resolveMethodGroup) {
		return FindDeclarations(start, expr, arguments, name, false, filterByArguments, resolveMethodGroup);
	}
	/// <summary>
	/// Filters by arguments and resolves method groups.
	/// </summary>
	private IElementCollection FindDeclarations(IElement start, IExpression expr, IExpressionCollection arguments, string name, bool isNamespace) {
		return FindDeclarations(start, expr, arguments, name, isNamespace, true, true);
	}
}
}
