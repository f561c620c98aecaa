/*
 * Resolves a name in source code to its declaration by searching one scope after another. The
 * scopes are enclosing namespaces, the project root namespace, the default namespace, namespaces
 * brought in by using clauses and project imports, global aliases, type parameters of enclosing
 * generic members, and the members of a type. Most lookups take a start element and a name, take
 * case sensitivity from the start element's language, and return the first hit or null; plural
 * variants gather every hit unless told to stop at the first. Member lookups chain several steps:
 * name match, a filter on type-argument count, generic activation, then filtering by call
 * arguments, delegate types and method groups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using EnvDTE;
using DevExpress.SolriNex.StructuralParser.Resolution;
using DevExpress.SolriNex.StructuralParser;

namespace DevExpress.SolriNex.StructuralParser
{
	/// <summary>
	/// Provides methods for resolving element references in the Visual Studio solution.
	/// </summary>
	public partial class SourceTreeResolver : ISourceTreeResolver
	{
		#region Private

		#region IsMethodGroup

		/// <summary>
		/// Returns true only when the collection is non-empty and every element passes the method
		/// filter; null or empty input is not a method group. Parameter filtering uses this to
		/// decide whether an argument-less reference stands for the methods in a group.
		/// </summary>
		private bool IsMethodGroup(IElementCollection elements)
		{
			if (elements == null || elements.Count == 0)
				return false;
			foreach (IElement e in elements)
			{
				if (!ElementFilters.IsMethod(e))
					return false;
			}
			return true;
		}

		#endregion

		#region FindInParentNamespaces

		/// <summary>
		/// Uses the element's own signature part as the name to search for, then hands off to the
		/// two-argument overload.
		/// </summary>
		private IElement FindInParentNamespaces(IElement element)
		{
			if (element == null)
				return null;
			string name = LiteModelUtils.GetSignaturePart(element);
			return FindInParentNamespaces(element, name);
		}

		/// <summary>
		/// Joins the first partsCount parts of the root namespace with dots, then appends name. The
		/// first part is always read, so partsCount must be at least 1 and no more than the array
		/// length; the only caller passes values from the full length down to 1.
		/// </summary>
		private string GetFullName(int partsCount, string [] rootNamespaceParts, string name)
		{
			// Build the fully-qualified name for what you'd like to start your search at
			// Example:
			// RootNamespace = Rock.WorldClass
			// name = Console
			// 
			// potentialName = Rock.WorldClass.Console
			// potentialName = Rock.Console
			// potentialName = Console
			string potentialName = rootNamespaceParts[0];
			for (int i = 1; i < partsCount; i++)
				potentialName = GetFullName(new string[] { potentialName, rootNamespaceParts[i] });
			potentialName = GetFullName(new string[] { potentialName, name });
			return potentialName;
		}

		/// <summary>
		/// Used when the start element sits in no namespace declaration. It tries the project root
		/// namespace with fewer and fewer trailing parts and returns the first full name the
		/// project resolves. Example: root "A.B.C" and name "X" try A.B.C.X, then A.B.X, then A.X.
		/// Returns null if there is no project or no root namespace.
		/// </summary>
		private IElement FindInRootParentNamespaces(IElement start, string name)
		{
			if (start == null || name == null || name == string.Empty)
				return null;

			IProjectElement project = GetProject(start);
			if (project == null)
				return null;

			string rootNamespace = project.RootNamespace;
			if (rootNamespace == null)
				return null;

			bool isCaseSensitive = IsLanguageCaseSensitive(start);
			string[] rootNamespaceParts = rootNamespace.Split('.');
			int partsCount = rootNamespaceParts.Length;

			// Counting down means the deepest namespace wins when the same name exists at several
			// levels.
			for (int i = partsCount; i >= 1; i--)
			{
				string potentialName = GetFullName(i, rootNamespaceParts, name);

				IElement possibleHit = FindElementByFullName(project, potentialName, isCaseSensitive);
				if (possibleHit != null)
					return possibleHit;
			}
			return null;
		}

		/// <summary>
		/// Takes one of three paths. With no enclosing namespace it falls back to the
		/// root-namespace search. With no project it walks the namespace tree directly. Otherwise
		/// the project searches parent namespaces together with nested using directives.
		/// </summary>
		private IElement FindInParentNamespaces(IElement start, string name)
		{
			if (start == null || name == null || name == string.Empty)
				return null;

			INamespaceElement parentNamespace = GetParentNamespace(start);
			if (parentNamespace == null)
				return FindInRootParentNamespaces(start, name);

			IProjectElement project = GetProject(start);
			if (project == null)
			{
				bool isCaseSensitive = IsLanguageCaseSensitive(start);
				// The enclosing namespace is searched before its ancestors, so an inner
				// declaration shadows an outer one of the same name.
				IElement possibleHit = LiteModelUtils.FindTypeOrNamespace(parentNamespace, name, true, isCaseSensitive);
				if (possibleHit != null)
					return possibleHit;
				possibleHit = LiteModelUtils.FindTypeOrNamespaceInParents(parentNamespace, name, isCaseSensitive);
				if (possibleHit != null)
					return possibleHit;
				return null;
			}

			return FindInParentNamespacesAndNestedUsings(project, start, name);
		}

		/// <summary>
		/// Guard around the project's own search; returns null when start, name or project is
		/// missing.
		/// </summary>
		private IElement FindInParentNamespacesAndNestedUsings(IProjectElement project, IElement start, string name)
		{
			if (start == null || string.IsNullOrEmpty(name))
				return null;
			if (project == null)
				return null;
			return project.FindElementInsideParentNamespace(start, name);
		}

		#endregion

		#region Default Namespace

		/// <summary>
		/// Same pattern as the parent-namespace lookup: the element's signature part is the name.
		/// </summary>
		private IElement FindInDefaultNamespace(IElement element)
		{
			if (element == null)
				return null;
			string name = LiteModelUtils.GetSignaturePart(element);
			return FindInDefaultNamespace(element, name);
		}

		/// <summary>
		/// Only types count as hits here; a namespace found under the same name is ignored and the
		/// search goes on. The project is asked first, then each source file of start in order, and
		/// the first type found is returned. HTML attributes never resolve here, and a start
		/// without files ends the search after the project step.
		/// </summary>
		private IElement FindInDefaultNamespace(IElement start, string name)
		{
			if (start == null || string.IsNullOrEmpty(name))
				return null;
			if (start is HtmlAttribute)
				return null;
			IProjectElement project = GetProject(start);
			IElement result = null;
			bool isCaseSensitive = IsLanguageCaseSensitive(start);
			if (project != null)
				result = FindInDefaultNamespace(project, name, isCaseSensitive);
			if (result != null && ElementFilters.IsType(result))
				return result;
			if (start.Files == null)
				return null;
			foreach (ISourceFile file in start.Files)
			{
				result = LiteModelUtils.FindTypeOrNamespace(file, name, false, isCaseSensitive);
				if (result != null && ElementFilters.IsType(result))
					return result;
			}
			return null;
		}

		#endregion

		#region Referenced Namespaces

		private IElement FindInReferencedNamespaces(IElement element)
		{
			if (element == null)
				return null;
			string name = LiteModelUtils.GetSignaturePart(element);
			return FindInReferencedNamespaces(element, name);
		}

		/// <summary>
		/// Walks the namespaces that enclose start, innermost first, and tries parent.FullName +
		/// import + name for each. Example: inside namespace N.M with import "Sub" and name "X", it
		/// tries N.M.Sub.X, then N.Sub.X. The loop ends at the first parent that is not a namespace
		/// element.
		/// </summary>
		private IElement FindInParentReferencedNamespaces(IProjectElement project, IElement start, string import, string name, bool isCaseSensitive)
		{
			for (INamespaceElement parent = GetParentNamespace(start); parent != null; parent = parent.Parent as INamespaceElement)
			{
				string potentialName = GetFullName(new string [] { parent.FullName, import, name });
				IElement hit = FindElementByFullName(project, potentialName, isCaseSensitive);
				if (hit != null)
					return hit;
			}
			return null;
		}

		/// <summary>
		/// Single-result wrapper: asks for stop-at-first and returns element zero, or null when
		/// nothing was found.
		/// </summary>
		private IElement FindInReferencedNamespaces(IProjectElement project, IElement start, StringCollection imports, string name, bool isCaseSensitive, bool skipNamespace, bool checkTypesFirst)
		{
			IElementCollection foundElements = FindInReferencedNamespaces(project, start, imports, name, isCaseSensitive, skipNamespace, checkTypesFirst, true);
			if(foundElements != null && foundElements.Count > 0)
				return foundElements[0];
			return null;
		}

		/// <summary>
		/// Tries each import as import.name, then relative to the enclosing namespaces. Namespace
		/// hits are dropped when skipNamespace is set. When checkTypesFirst is set, namespace hits
		/// are held back and only the first held one is appended after all imports, so a type found
		/// under any import comes first. Every kept hit must be visible from imports and allow
		/// nested search.
		/// </summary>
		private IElementCollection FindInReferencedNamespaces(IProjectElement project, IElement start, StringCollection imports, string name, bool isCaseSensitive, bool skipNamespace, bool checkTypesFirst, bool breakOnFirstFound)
		{
			IElementCollection foundElements = new IElementCollection();
			List<IElement> namespacePotentials = new List<IElement>();
			IElement hit = null;
			// Runs backwards, so with imports {"A","B"} and name "X", B.X is tried before A.X.
			for (int i = imports.Count - 1; i >= 0; i--)
			{
				string import = imports[i];
				string potentialName = GetFullName(new string [] { import, name });
				hit = FindElementByFullName(project, potentialName, isCaseSensitive);
				if (hit == null)
					hit = FindInParentReferencedNamespaces(project, start, import, name, isCaseSensitive);
				// Referencing a type declared in a dynamically-added assembly doesn't always work
				// for some reason until we find it in another way.
				if (hit == null) // To find it in another way
				{
					IElement namespaceElement = FindElementByFullName(project, import, isCaseSensitive);
					if(namespaceElement == null)
						continue;
				}
				if (hit != null)
				{
					// If hit is Namespace but Namespace should be ignored, move along
					if (skipNamespace && (hit as INamespaceElement) != null)
						continue;
					// We don't want to go any farther if it's not visible
					if (IsVisibleFromImports(project, hit) && SupportsNestedSearch(hit))
					{
						// The hit is completed before it is stored or held, so callers receive a
						// fully loaded element.
						CompleteElementIfNeeded(hit);
						if (hit is INamespaceElement && checkTypesFirst != false)
						{
							namespacePotentials.Add(hit);
							continue;
						}
						foundElements.Add(hit);
						if (breakOnFirstFound)
							return foundElements;
					}
				}
			}
			// If we haven't exited already, just return what we have
			if (checkTypesFirst && namespacePotentials.Count > 0)
				foundElements.Add(namespacePotentials[0]);
			return foundElements;
		}

		/// <summary>
		/// Single-result wrapper over the assembly-based search, stopping at the first hit.
		/// </summary>
		private IElement FindInReferencedNamespaces(IProjectElement project, ISourceFile file, StringCollection imports, string name)
		{
			IElementCollection foundElements = FindInReferencedNamespaces(project, file, imports, name, true);
			if(foundElements != null && foundElements.Count > 0)
				return foundElements[0];
			return null;
		}

		/// <summary>
		/// Searches the assemblies used by the file instead of project sources, again walking
		/// imports from last to first. Only visibility is checked: there is no namespace skipping
		/// and no type-first ordering.
		/// </summary>
		private IElementCollection FindInReferencedNamespaces(IProjectElement project, ISourceFile file, StringCollection imports, string name, bool breakOnFirstFound)
		{
			IElementCollection foundElements = new IElementCollection();
			IElement hit = null;
			for (int i = imports.Count - 1; i >= 0; i--)
			{
				string import = imports[i];
				hit = FindElementByFullNameInsideUsedAssemblies(project, file, GetFullName(new string [] {import, name}));
				if( hit != null
					&& IsVisibleFromImports(project, hit))
				{
					CompleteElementIfNeeded(hit);
					foundElements.Add(hit);
					if(breakOnFirstFound)
						return foundElements;
				}
			}
			return foundElements;
		}

		/// <summary>
		/// Appends every string without removing duplicates; a null target or source does nothing.
		/// </summary>
		private void AddStrings(StringCollection target, StringCollection collection)
		{
			if (target == null || collection == null)
				return;
			if(collection.Count == 0)
				return;
			foreach(string s in collection)
				target.Add(s);
		}

		/// <summary>
		/// Merges up to three sources into a new collection. These are the file's imports as
		/// reported by the project, ASP-level imports when the project allows them, and
		/// Microsoft.VisualBasic for .vb files in web-site projects. Duplicates between the first
		/// two sources are kept. Returns null only when project is null.
		/// </summary>
		private StringCollection GetFileImportedNamespaces(IProjectElement project, ISourceFile fileNode)
		{
			if (project == null)
				return null;
			StringCollection all = new StringCollection();
			// Imports
			StringCollection stringCollection = project.GetFileImportedNamespaces(fileNode);
			AddStrings(all, stringCollection);
			// ASP Imports
			if (project.CanUseAspImportedNamespaces)
			{
				stringCollection = SourceModelService.GetAspImportedNamespaces(project as ProjectElement);
				AddStrings(all, stringCollection);
			}
			// .vb file extension -> implies "Microsoft.VisualBasic"
			string microsoftVisualBasic = "Microsoft.VisualBasic";
			if (!all.Contains(microsoftVisualBasic))
			{
				if(project is ProjectElement && ((ProjectElement)project).IsWebSite)
				{
					// is a .vb file
					string fileName = fileNode.Name;
					string extension = System.IO.Path.GetExtension(fileName);
					if (!string.IsNullOrEmpty(extension))
					{
						// The compare ignores case, so ".VB" also matches.
						if (string.Compare(extension, ".vb", true) == 0)
							all.Add(microsoftVisualBasic);
					}
				}
			}
			return all;
		}

		/// <summary>
		/// Single-result wrapper that stops at the first hit.
		/// </summary>
		private IElement FindInReferencedNamespaces(IElement start, string name)
		{
			IElementCollection foundElements = FindInReferencedNamespaces(start, name, true);
			if (foundElements != null && foundElements.Count > 0)
				return foundElements[0];
			return null;
		}

		/// <summary>
		/// Searches in a fixed order: the file's using list against referenced assemblies, then
		/// against project sources; then imports registered outside the using list, in the same two
		/// steps. Only the first file of start is read. With breakOnFirstFound each step returns as
		/// soon as anything is found; otherwise all hits are concatenated and may repeat. Bad input
		/// gives an empty collection rather than null.
		/// </summary>
		private IElementCollection FindInReferencedNamespaces(IElement start, string name, bool breakOnFirstFound)
		{
			IElementCollection foundElements = new IElementCollection();
			if (start == null || string.IsNullOrEmpty(name))
				return foundElements;
			if (start.Files == null || start.Files.Count == 0)
				return foundElements;
			ISourceFile file = start.Files[0];
			IProjectElement project = GetProject(start);
			if (project == null)
				return foundElements;

			bool skipNamespace = CheckSkipNamespaces(start);
			bool isCaseSensitive = IsLanguageCaseSensitive(start);
			bool checkTypesFirst = CheckTypesFirst(start);
			SourceFile sourceFile = file as SourceFile;
			StringCollection usingList = new StringCollection();
			if (sourceFile != null)
			{
				SortedList sortedUsingList = sourceFile.UsingList;
				if (sortedUsingList != null)
				{
					// Values are copied in the SortedList's key order, which sets the order in
					// which imports are tried.
					for (int i = 0; i < sortedUsingList.Count; i++)
						usingList.Add((string)sortedUsingList.GetByIndex(i));
				}
				// Try namespaces from Using clauses
				if (usingList != null && usingList.Count > 0)
				{
					foundElements.AddRange(FindInReferencedNamespaces(project, file, usingList, name, breakOnFirstFound));
					if (breakOnFirstFound && foundElements.Count > 0)
						return foundElements;
					foundElements.AddRange(FindInReferencedNamespaces(project, start, usingList, name, isCaseSensitive, skipNamespace, checkTypesFirst, breakOnFirstFound));
					if (breakOnFirstFound && foundElements.Count > 0)
						return foundElements;
				}
			}
			// Try imports that were registered independently of our Using list
			StringCollection imports = GetFileImportedNamespaces(project, file);
			if (imports != null && imports.Count > 0)
			{
				// Remove those we find in the using list
				for (int i = imports.Count - 1; i >= 0; i--)
				{
					string import = imports[i];
					if (usingList.Contains(import))
						imports.RemoveAt(i);
				}
				// When every import was already in the using list, there is nothing left to try.
				if (imports.Count == 0)
					return foundElements;
				foundElements.AddRange(FindInReferencedNamespaces(project, file, imports, name, breakOnFirstFound));
				if (breakOnFirstFound && foundElements.Count > 0)
					return foundElements;
				foundElements.AddRange(FindInReferencedNamespaces(project, start, imports, name, isCaseSensitive, skipNamespace, checkTypesFirst, breakOnFirstFound));
				if (breakOnFirstFound && foundElements.Count > 0)
					return foundElements;
			}
			return foundElements;
		}

		#endregion

		#region Global Namespaces

		/// <summary>
		/// Maps each using entry of the first file through the global-namespace lookup and drops
		/// entries that give no name. The resulting list is searched in referenced assemblies
		/// first, then in project sources with the language's namespace-skipping and type-first
		/// options. Returns null when there are no usings or none of them maps.
		/// </summary>
		private IElement FindInGlobalNamespaces(IElement start, string name)
		{
			if (start == null)
				return null;
			if (name == null)
				return null;
			if (name == string.Empty)
				return null;
			IProjectElement project = GetProject(start);
			ISourceFile file = start.FirstFile;
			if (project == null || file == null)
				return null;
			IElement hit = null;
			SortedList usingList = file.UsingList;
			if (usingList == null || usingList.Count == 0)
				return null;
			StringCollection globalImports = new StringCollection();
			for (int i = 0; i < usingList.Count; i++)
			{
				string import = usingList.GetByIndex(i) as string;
				if (string.IsNullOrEmpty(import))
					continue;
				string globalImport = LiteModelUtils.GetGlobalNamespaceName(import, file);
				if (string.IsNullOrEmpty(globalImport))
					continue;
				globalImports.Add(globalImport);
			}
			if (globalImports == null || globalImports.Count == 0)
				return null;
			hit = FindInReferencedNamespaces(project, file, globalImports, name);
			if (hit != null)
				return hit;
			bool isCaseSensitive = IsLanguageCaseSensitive(start);
			bool checkTypesFirst = CheckTypesFirst(start);
			bool skipNamespace = CheckSkipNamespaces(start);
			return FindInReferencedNamespaces(project, start, globalImports, name, isCaseSensitive, skipNamespace, checkTypesFirst);
		}

		#endregion

		#region This or Base

		/// <summary>
		/// A this reference resolves to the type that encloses the element.
		/// </summary>
		private IElement FindThisType(IElement element)
		{
			if (element == null)
				return null;
			return GetParentType(element);
		}

		/// <summary>
		/// A base reference resolves to the ancestor of the enclosing type; null when there is no
		/// enclosing type.
		/// </summary>
		private IElement FindBaseType(IElement element)
		{
			if (element == null)
				return null;
			ITypeElement parent = GetParentType(element);
			if (parent == null)
				return null;
			return ResolveTypeAncestor(parent);
		}

		/// <summary>
		/// Dispatches on the expression kind; any other element yields null.
		/// </summary>
		private IElement FindThisOrBaseReference(IElement element)
		{
			IThisReferenceExpression thisExpression = element as IThisReferenceExpression;
			if (thisExpression != null)
				return FindThisType(thisExpression);
			IBaseReferenceExpression baseExpression = element as IBaseReferenceExpression;
			if(baseExpression != null)
				return FindBaseType(baseExpression);
			return null;
		}

		#endregion

		#region Local Variables

		private IElement FindLocalVariable(IElement element)
		{
			return FindLocalDeclaration(element);
		}

		private IElement FindLocalVariable(IElement element, string name)
		{
			return FindLocalDeclaration(element, name);
		}

		#endregion

		#region GetClosestGenericElement

		/// <summary>
		/// Returns the nearest element that carries an access specifier. Start itself wins if it is
		/// a member; otherwise the priority is parent method, parent property, parent event, then
		/// enclosing type.
		/// </summary>
		private IMemberElement GetAccessSpecifiedElement(IElement start)
		{
			if (start == null)
				return null;
			if (start is IMemberElement)
				return (IMemberElement)start;
			IMethodElement method = start.ParentMethod;
			if (method != null)
				return method;
			IPropertyElement property = start.ParentProperty;
			if (property != null)
				return property;
			IEventElement eventElement = start.ParentEvent;
			if (eventElement != null)
				return eventElement;
			ITypeElement parentType = GetParentType(start);
			if (parentType != null)
				return parentType;
			return null;
		}

		/// <summary>
		/// Climbs member by member from start. At each step it takes the access-specified element
		/// and returns it if it is generic; otherwise it moves on to that member's parent. Example:
		/// a lambda in a non-generic method of class C&lt;T&gt; yields the method first, then
		/// C&lt;T&gt;. Returns null once no member remains.
		/// </summary>
		private IGenericElement GetClosestGenericElement(IElement start)
		{
			if (start == null)
				return null;
			IElement iterator = start;
			IMemberElement member = GetAccessSpecifiedElement(iterator);
			IGenericElement genericElement = member as IGenericElement;
			if (genericElement != null)
				return genericElement;
			while (member != null)
			{
				iterator = member.Parent;
				member = GetAccessSpecifiedElement(iterator);
				genericElement = member as IGenericElement;
				if (genericElement != null)
					return genericElement;
			}
			return null;
		}

		#endregion

		#region Type Parameters

		/// <summary>
		/// Case sensitivity comes from the first parameter's language; the first parameter whose
		/// name matches is returned.
		/// </summary>
		private ITypeParameter FindTypeParameter(ITypeParameterCollection parameters, string name)
		{
			if (parameters == null || name == null || name.Length == 0)
				return null;
			int count = parameters.Count;
			if (count == 0)
				return null;
			bool isCaseSensitive = IsLanguageCaseSensitive(parameters[0]);
			for (int i = 0; i < count; i++)
			{
				ITypeParameter parameter = parameters[i];
				if (LiteModelUtils.NamesMatch(parameter.Name, name, isCaseSensitive))
					return parameter;
			}
			return null;
		}

		/// <summary>
		/// Searches type parameters from the innermost generic element outward. After checking one
		/// generic element, current is set to it, so the loop's Parent step moves past it. The
		/// search stops when no generic element remains or one has no parameter collection.
		/// Example: "T" inside method M&lt;U&gt; of class C&lt;T&gt; misses M's U and matches C's
		/// T.
		/// </summary>
		private IElement FindTypeParameter(IElement start, string name)
		{
			if (start == null || name == null || name.Length == 0)
				return null;
			ITypeParameter parameter = null;
			for (IElement current = start; current != null; current = current.Parent)
			{
				IGenericElement parent = GetClosestGenericElement(current);
				if (parent == null)
					break;
				current = parent;
				ITypeParameterCollection parameters = parent.TypeParameters;
				if (parameters == null)
					break;
				parameter = FindTypeParameter(parameters, name);
				if (parameter != null)
					return parameter;
			}
			return null;
		}

		#endregion

		#region Members

		/// <summary>
		/// Collects the getter and setter of indexed properties whose names match; the properties
		/// themselves are never returned. Every element must be an IMemberElement or the foreach
		/// cast throws. Returns an empty collection when nothing matches and null only for null
		/// input.
		/// </summary>
		private IElementCollection FindGetSetMethods(IEnumerable<IElement> members, string name, bool caseSensitive, bool useTypeArguments)
		{
			if (members == null)
				return null;
			IElementCollection setters = new IElementCollection();
			foreach (IMemberElement member in members)
			{
				IPropertyElement indexedProperty = member as IPropertyElement;
				if(indexedProperty != null && indexedProperty.IsIndexed)
				{
					IMethodElement getter = indexedProperty.GetMethod;
					if(getter != null && LiteModelUtils.NamesMatch(getter, name, caseSensitive, useTypeArguments))
						setters.Add(getter);
					IMethodElement setter = indexedProperty.SetMethod;
					if(setter != null && LiteModelUtils.NamesMatch(setter, name, caseSensitive, useTypeArguments))
						setters.Add(setter);
				}
			}
			return setters;
		}

		/// <summary>
		/// A member is added when its own name matches. Only when it does not match does an indexed
		/// property contribute its accessors whose names match.
		/// </summary>
		private IElementCollection FindMembersOrGetSetMethods(IEnumerable<IElement> members, string name, bool caseSensitive, bool useTypeArguments)
		{
			if (members == null)
				return null;
			IElementCollection memberList = new IElementCollection();
			foreach (IMemberElement member in members)
			{
				if (LiteModelUtils.NamesMatch(member, name, caseSensitive, useTypeArguments))
					memberList.Add(member);
				else if(member is IPropertyElement && ((IPropertyElement)member).IsIndexed)
				{
					// If they are asking for the Get/Set method, return it also!
					IPropertyElement indexedProperty = (IPropertyElement)member;
					IMethodElement getter = indexedProperty.GetMethod;
					if(getter != null && LiteModelUtils.NamesMatch(getter, name, caseSensitive, useTypeArguments))
						memberList.Add(getter);
					IMethodElement setter = indexedProperty.SetMethod;
					if(setter != null && LiteModelUtils.NamesMatch(setter, name, caseSensitive, useTypeArguments))
						memberList.Add(setter);
				}
			}
			return memberList;
		}

		/// <summary>
		/// Returns null for a null type or a type without members.
		/// </summary>
		private IElementCollection FindMembersOrGetSetMethods(ITypeElement element, string name, bool caseSensitive, bool useTypeArguments)
		{
			if (element == null)
				return null;
			IMemberElementCollection members = element.Members;
			if (members == null || members.Count == 0)
				return null;
			return FindMembersOrGetSetMethods(members.GetEnumerable(), name, caseSensitive, useTypeArguments);
		}

		private IElementCollection FindMembers(IElement element, IExpression expr, IExpressionCollection arguments, string name, bool resolveMethodGroup)
		{
			return FindMembers(element, expr, arguments, name, true, resolveMethodGroup);
		}

		/// <summary>
		/// A name that contains the generic separator switches matching to include type arguments.
		/// Case sensitivity comes from expr when given, else from element. A non-type element
		/// leaves type null, so the member list is null.
		/// </summary>
		private IElementCollection FindMembers(IElement element, IExpression expr, IExpressionCollection arguments, string name, bool filterByArguments, bool resolveMethodGroup)
		{
			ITypeElement type = element as ITypeElement;
			bool useTypeArguments = LiteModelUtils.HasGenericNameSeparator(name);
			bool isCaseSensitive = IsLanguageCaseSensitive(expr != null ? (IElement)expr : element);
			IElementCollection members = FindMembersOrGetSetMethods(type, name, isCaseSensitive, useTypeArguments);
			return ActivateAndFilterByArguments(members, expr, arguments, filterByArguments, resolveMethodGroup);
		}

		/// <summary>
		/// The order matters. The arity filter runs first so activation sees only candidates with
		/// the right number of type parameters, and activation runs before parameter filtering so
		/// generic members are compared with concrete types.
		/// </summary>
		private IElementCollection ActivateAndFilterByArguments(IElementCollection members, IExpression expr, IExpressionCollection arguments, bool filterByArguments, bool resolveMethodGroup)
		{
			IElementCollection filteredGenerics = FilterGenericTypesByTypeParameterCounts(members, expr);
			IElementCollection activated = GenericElementActivator.ActivateGenericElements(this, filteredGenerics, expr, arguments);
			return FilterMembersByParameters(activated, expr, arguments, filterByArguments, resolveMethodGroup);
		}

		/// <summary>
		/// When the expression carries type arguments, only generic elements whose type-parameter
		/// count equals the argument count are kept; Foo&lt;int,string&gt; keeps Foo&lt;T1,T2&gt;
		/// and drops Foo&lt;T&gt;. Without type arguments only generic types are dropped, and
		/// everything else, generic methods included, passes.
		/// </summary>
		private IElementCollection FilterGenericTypesByTypeParameterCounts(IElementCollection members, IExpression expr)
		{
			if (members == null || expr == null)
				return members;
			IGenericExpression generic = expr as IGenericExpression;
			if(generic == null)
				return members;
			bool isConstructedGeneric = generic.IsGeneric;
			int typeArgumentCount = generic.TypeArguments == null ? 0 : generic.TypeArguments.Count;
			IElementCollection filteredElements = new IElementCollection();
			foreach (IElement element in members)
			{
				if (isConstructedGeneric)
				{
					IGenericElement genericElement = element as IGenericElement;
					if (genericElement == null || !genericElement.IsGeneric)
						continue;
					int genericElementTypeParameterCount = genericElement.TypeParameters == null ? 0 : genericElement.TypeParameters.Count;
					if (typeArgumentCount != genericElementTypeParameterCount)
						continue;
				}
				else
				{
					ITypeElement typeElement = element as ITypeElement;
					if (typeElement != null && typeElement.IsGeneric)
						continue;
				}
				filteredElements.Add(element);
			}
			return filteredElements;
		}

		/// <summary>
		/// Members without parameters always pass. Among members with parameters, only events and
		/// properties without parameters pass, so methods and indexers are rejected.
		/// </summary>
		private bool CanUseMemberAsDelegateCall(IElement member)
		{
			if (member == null)
				return false;
			if (member is IWithParameters)
			{
				if (member is IEventElement)
					return true;
				IPropertyElement propertyElement = member as IPropertyElement;
				if (propertyElement != null)
				{
					if (propertyElement.Parameters == null || propertyElement.Parameters.Count == 0)
						return true;
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// True when the member takes no parameters. It is also true when the member takes exactly
		/// one parameter and is an extension method the expression can call as one, with the
		/// receiver supplying that argument. Example: IsEmpty(this string s) used as text.IsEmpty.
		/// </summary>
		private bool IsMemberLessParameters(IExpression expression, IElement member)
		{
			if (expression == null || member == null)
				return false;
			IWithParameters memberWithParameters = member as IWithParameters;
			if (memberWithParameters == null)
				return true;
			IParameterElementCollection memberParameters = memberWithParameters.Parameters;
			if (memberParameters == null || memberParameters.Count == 0)
				return true;
			if (memberParameters.Count == 1)
			{
				IMethodElement method = member as IMethodElement;
				if (method != null && method.IsExtensionMethod(this) && ArgumentsHelper.CanBeExtensionMethodCall(this, expression))
					return true;
			}
			return false;
		}

		private IElementCollection FilterMembersLessParameters(IExpression expression, IElementCollection members)
		{
			if (members == null || members.Count == 0 || expression == null)
				return members;
			IElementCollection filteredMembers = new IElementCollection();
			foreach (IElement part in members)
			{
				if (IsMemberLessParameters(expression, part))
					filteredMembers.Add(part);
			}
			return filteredMembers;
		}

		/// <summary>
		/// Returns members unchanged when there are none or expr is null.
		/// </summary>
		private IElementCollection FilterMembersByParameters(IElementCollection members, IExpression expr, IExpressionCollection arguments, bool filterByArguments, bool resolveMethodGroup)
		{
			if (members == null || members.Count == 0)
				return members;
			if (expr == null)
				return members;
			// A method reference whose parent is a call skips straight to argument filtering
			// below; every other expression first goes through the checks in the else branch.
			bool isCalledViaParentExpression = expr.Parent is IMethodCallExpression || expr.Parent is IMethodCallStatement;
			if (expr is IMethodReferenceExpression && isCalledViaParentExpression) {
			}
			else {
				// Find explicit-implementation methods
				if(LiteModelUtils.IsExplicitImplementer(expr))
					return FilterExplicitDeclarationsIfNeeded(members, expr);
				// Filter properties from our methods
				IExpression methodGroup = LiteModelUtils.GetMethodGroupReference(expr);
				if (methodGroup == null)
				{
					// Filter Members Without Arguments if Arguments is null
					if (filterByArguments)
						members = FilterMembersLessParameters(expr, members);
					// Return all member methods, except if the language requires parentheses
					if (!ParserServices.SupportsParenslessCalls(expr))
						return new InversionFilter(new MethodFilter()).Apply(members);
					return members;
				}
				// Is a method group and our current expression is not given any arguments?
				// This means we want the methods in the group
				if (!IsMethodGroup(members))
					return members;
				// Without an argument list, context filtering picks the group members that fit
				// where the reference is used. When that is not asked for, all members are
				// returned if argument filtering is off, and null otherwise.
				if (arguments == null) {
					if (resolveMethodGroup)
						return MemberWithParametersSearcher.FilterByContext(this, expr, members);
					if (!filterByArguments)
						return members;
					return null;
				}
			}
			IElementCollection filteredMembers = new IElementCollection();
			MemberWithParametersFilter searcher = new MemberWithParametersFilter(this, arguments, true);
			// With argument filtering off, arguments that cannot be resolved do not rule out a
			// candidate.
			searcher.ArgumentCanBeUnresolved = !filterByArguments;
			IElementCollection eventsAndDelegates = new IElementCollection();
			foreach (IElement part in members)
			{
				if (part == null)
					continue;
				IGenericElement genericMember = part as IGenericElement;
				// Generic members that were not activated are skipped, since their parameter types
				// are still open.
				if (genericMember != null && genericMember.IsGeneric && !genericMember.IsActivatedGeneric)
					continue;
				// A typed member whose type resolves to dynamic, or to a delegate whose signature
				// accepts the arguments, is kept as a delegate invocation; a field Action<int> f
				// called as f(1) is kept this way. All other members wait for the argument filter.
				IHasType typedMember = part as IHasType;
				if (typedMember == null || typedMember.Type == null)
					eventsAndDelegates.Add(part);
				else
				{
					IElement type = ResolveType(typedMember.Type);
					// C#-specific -> dynamic variable on the left side
					if ((type is IDynamicTypeElement && CanUseMemberAsDelegateCall(part)) ||
						(type is IDelegateElement && CanUseMemberAsDelegateCall(part) && searcher.Apply(type)))
					{
						filteredMembers.Add(part);
					}
					else
						eventsAndDelegates.Add(part);
				}
			}
			// Everything not kept as a delegate call is matched against the arguments here and
			// appended after the delegate hits.
			IElementCollection delegatesAndEvents = searcher.Apply(eventsAndDelegates);
			if (delegatesAndEvents != null && delegatesAndEvents.Count > 0)
				filteredMembers.AddRange(delegatesAndEvents);
			// Visual Basic only, where parentheses serve both calls and indexing: members whose
			// type has indexers matching the arguments are appended too.
			if (ParserServices.IsInVisualBasic(expr))
			{
				IElementCollection indexers = FilterMembersWithIndexersType(members, arguments);
				if (indexers != null && indexers.Count > 0)
					filteredMembers.AddRange(indexers);
			}
			return filteredMembers;
		}

		#endregion

		#region Static members and constatants

		/// <summary>
		/// True only for fields declared const.
		/// </summary>
		private bool IsConstField(IMemberElement member)
		{
			if (member == null)
				return false;
			IFieldElement fieldElement = member as IFieldElement;
			if (fieldElement == null)
				return false;
			return fieldElement.IsConst;
		}

		/// <summary>
		/// Keeps static members, const fields and nested types; non-member elements are skipped.
		/// Null input gives an empty collection.
		/// </summary>
		private IElementCollection FilterConstStaticMembersOrTypes(IElementCollection elements)
		{
			IElementCollection staticMembers = new IElementCollection();
			if (elements == null)
				return staticMembers;
			int count = elements.Count;
			for (int i = 0; i < count; i++)
			{
				IMemberElement member = elements[i] as IMemberElement;
				if (member == null)
					continue;
				if (member.IsStatic || IsConstField(member) || member is ITypeElement)
					staticMembers.Add(member);
			}
			return staticMembers;
		}

		/// <summary>
		/// Searches the type for static, const or type members named name. If that finds nothing,
		/// it retries with the filter's NonPrivate flag set and the final argument true. The
		/// results are then copied into a new collection and generic ones are activated against
		/// expr.
		/// </summary>
		private IElementCollection FindConstStaticMembersOrTypes(ITypeElement type, IExpression expr, string name)
		{
			if (type == null || expr == null || string.IsNullOrEmpty(name))
				return null;
			LiteModelUtils.HasGenericNameSeparator(name);
			ConstStaticMembersOrTypesFilter staticFilter = new ConstStaticMembersOrTypesFilter();
			IMemberElementCollection members = LiteModelUtils.FindMembers(this, type, name, staticFilter, false);
			if (members == null || members.Count == 0)
			{
				staticFilter.NonPrivate = true;
				members = LiteModelUtils.FindMembers(this, type, name, staticFilter, true);
			}
			IElementCollection result = new IElementCollection();
			if (members != null)
				foreach (IElement member in members)
					result.Add(member);
			return GenericElementActivator.ActivateGenericElements(this, result, expr);
		}

		#endregion

		#region Non-Private Members

		/// <summary>
		/// Compares the project's assembly name with each friend name, ignoring case; one match is
		/// enough. An empty list, a missing project or an empty assembly name gives false.
		/// </summary>
		private static bool IsFriendProject(string [] friendAssemblies, IProjectElement project)
		{
			if (friendAssemblies == null || friendAssemblies.Length == 0)
				return false;
			if (project == null)
				return false;
			string projectAssemblyName = project.AssemblyName;
			if (string.IsNullOrEmpty(projectAssemblyName))
				return false;
			for (int i = 0; i < friendAssemblies.Length; i++)
			{
				if (string.Compare(projectAssemblyName, friendAssemblies[i], true) == 0)
					return true;
			}
			return false;
		}

		/// <summary>
		/// A project always sees its own internals; otherwise the active project must list the
		/// other one as a friend.
		/// </summary>
		private static bool InternalsAreVisibleToProject(IProjectElement active, IProjectElement project)
		{
			if (active == null || project == null)
				return false;
			if (active == project)
				return true;
			string [] friendAssemblies = active.FriendAssemblyNames;
			return IsFriendProject(friendAssemblies, project);
		}

		/// <summary>
		/// Elements from source are judged by their own project's friend list; elements from
		/// referenced assemblies by the friend list of their assembly model.
		/// </summary>
		private static bool InternalsAreVisibleToProject(IElement element, IProjectElement project)
		{
			if (element == null || project == null)
				return false;
			if (!element.InReferencedAssembly)
				return InternalsAreVisibleToProject(element.Project, project);
			IAssemblyModel assembly = element.AssemblyModel;
			if (assembly == null)
				return false;
			string [] friendAssemblies = assembly.FriendAssemblyNames;
			return IsFriendProject(friendAssemblies, project);
		}

		/// <summary>
		/// Public is always in the visibility set. Internal joins it only when expr is null or the
		/// element's internals are not visible to the expression's project. The set is wrapped in
		/// an inversion filter before use.
		/// </summary>
		private IElementFilter GetMemberVisibilityFilter(IElement element, IExpression expr)
		{
			List<MemberVisibility> visibility = new List<MemberVisibility>();
			visibility.Add(MemberVisibility.Public);
			if (expr == null || !InternalsAreVisibleToProject(element, expr.Project))
				visibility.Add(MemberVisibility.Internal);
			MemberVisibilityFilter filter = new MemberVisibilityFilter(visibility);
			return new InversionFilter(filter);
		}

		/// <summary>
		/// Returns null for non-type elements; otherwise the type's members pass through the given
		/// filter.
		/// </summary>
		private IElementCollection GetVisibleMembers(IElement element, IElementFilter filter)
		{
			ITypeElement type = element as ITypeElement;
			if (type == null)
				return null;
			IMemberElementCollection members = type.Members;
			return ElementCollector.Filter(members, filter);
		}

		/// <summary>
		/// Maps member names to members; when a name repeats, as with overloads, only the first
		/// member with it is kept. A non-type element gives an empty table.
		/// </summary>
		private Hashtable DumpMembers(IElement element)
		{
			Hashtable hashTable = new Hashtable();
			ITypeElement type = element as ITypeElement;
			if (type == null)
				return hashTable;
			IMemberElementCollection members = type.Members;
			foreach (IMemberElement member in members)
			{
				if (!hashTable.ContainsKey(member.Name))
					hashTable.Add(member.Name, member);
			}
			return hashTable;
		}

		private IElementCollection FindNonPrivateMembers(IElement element, IExpression expr, IExpressionCollection arguments, string name, bool resolveMethodGroup)
		{
			return FindNonPrivateMembers(element, expr, arguments, name, true, resolveMethodGroup);
		}

		/// <summary>
		/// Tries each declaration of the element in order, and the first one with a name match
		/// wins. Its matches are activated, generic constructors are filtered out, and the rest are
		/// filtered by parameters. Failing a direct match, accessors of indexed properties with
		/// that name are activated and returned without parameter filtering. Returns null when no
		/// declaration yields anything.
		/// </summary>
		private IElementCollection FindNonPrivateMembers(IElement element, IExpression expr, IExpressionCollection arguments, string name, bool filterByArguments, bool resolveMethodGroup)
		{
			if (element == null || name == null || name == string.Empty)
				return null;
			IElementCollection elements = GetElementDeclarations(element);
			if (elements == null)
				return null;
			bool isCaseSensitive = IsLanguageCaseSensitive(expr != null ? (IElement)expr : element);
			IElementFilter visibilityFilter = GetMemberVisibilityFilter(element, expr);
			for (int i = 0; i < elements.Count; i++)
			{
				IElement el = elements[i];
				bool useTypeArguments = LiteModelUtils.HasGenericNameSeparator(name);
				IElementCollection members = GetVisibleMembers(el, visibilityFilter);
				IElementCollection matchingMembers = LiteModelUtils.FindElements(members, name, isCaseSensitive, useTypeArguments);
				if (matchingMembers != null && matchingMembers.Count > 0)
				{
					matchingMembers = GenericElementActivator.ActivateGenericElements(this, matchingMembers, expr);
					matchingMembers = FilterGenericConstructors(matchingMembers, expr);
					matchingMembers = FilterMembersByParameters(matchingMembers, expr, arguments, filterByArguments, resolveMethodGroup);
					return matchingMembers;
				}
				if (members != null && members.Count > 0)
				{
					matchingMembers = FindGetSetMethods(members.GetEnumerable(), name, isCaseSensitive, useTypeArguments);
					if (matchingMembers != null && matchingMembers.Count > 0)
						return GenericElementActivator.ActivateGenericElements(this, matchingMembers, expr);
				}
			}
			return null;
		}

		#endregion

		#endregion
	}
}
