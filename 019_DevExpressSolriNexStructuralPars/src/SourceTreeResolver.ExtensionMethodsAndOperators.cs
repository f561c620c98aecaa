/*
 * Resolves extension-method calls, the result types of binary and unary operators and array
 * initializers, and several prototype lookups for the source tree resolver. An extension lookup
 * starts from the enclosing namespaces of the call, innermost first. It then tries types declared
 * outside any namespace, then types under the project's root namespace, then namespaces imported
 * by the file. At each step the candidates are filtered against the call's arguments with the
 * receiver placed first, and the first non-empty result is returned. During the search the shared
 * `_ActiveProject` is swapped under `lock (this)` and put back afterwards. BeginResolve and
 * EndResolve keep a nesting count that creates and clears the per-session caches, so every
 * BeginResolve needs a matching EndResolve.
 */
using System.Collections.Specialized;
using System;
using System.Collections;
using System.Collections.Generic;

using DevExpress.SolriNex.StructuralParser.LanguageConsumer;

namespace DevExpress.SolriNex.StructuralParser
{
	public partial class SourceTreeResolver : ISourceTreeResolver
	{
		#region FindExtensionMethods


		// Full method resolver resolves the most appropriate extension method if the first argument matches to the base method

		private IElementCollection FindExtensionMethods(IExpression expression, IExpressionCollection arguments, bool filterByArguments, bool resolveMethodGroup)
		{
			// Returns either null or a non-empty collection, because every scope below is checked
			// with Count > 0 before its result is returned. A null expression ends the search
			// before the lock is taken.
			if (expression == null)
				return null;
			// BeginResolve and EndResolve lock the same object, so the swap of `_ActiveProject`
			// cannot interleave with a cache reset on this resolver. C# locks are re-entrant on
			// one thread, so nested resolver calls made while filtering do not deadlock.
			lock (this)
			{
				// Keeps the caller's weak reference so that the finally block can put it back. A
				// nested search therefore cannot leave its own project behind for the outer one.
				WeakReference savedProject = _ActiveProject;
				IProjectElement activeProject = GetProject(expression);
				// `_ActiveProject` is replaced only when the expression belongs to a project;
				// otherwise whatever was active before stays in effect for this search.
				if (activeProject != null)
					_ActiveProject = new WeakReference(activeProject);
				try
				{
					IElementCollection result = null;
					// Taken from the expression's language and passed to every name comparison
					// below, so one lookup never mixes case rules.
					bool isCaseSensitive = IsLanguageCaseSensitive(expression);
					INamespaceElement elementNamespace = GetParentNamespace(expression);
					// Walks outward. For an expression inside namespace A.B.C, the levels A.B.C,
					// then A.B, then A are checked, and each level is checked twice before moving
					// up.
					while (elementNamespace != null)
					{
						result = FindExtensionMethods(elementNamespace, expression, arguments, isCaseSensitive);
						if (result != null && result.Count > 0)
						{
							// Filtering can turn a non-empty candidate list into an empty one, for
							// example when no candidate accepts the receiver. The search then goes
							// on to the project lookup and to outer namespaces instead of
							// returning.
							result = FilterExtensionMethods(result, expression, arguments, filterByArguments, resolveMethodGroup);
							if (result != null && result.Count > 0)
								return result;
						}
						if (activeProject != null)
						{
							// search in referenced namespaces
							string signaturePart = LiteModelUtils.GetSignaturePart(expression, false);
							// A second source for the same namespace. It asks the project by the
							// namespace's full name and the call's name, rather than going through
							// the namespace element's own Types as the call above does.
							result = activeProject.FindExtensionMethods(elementNamespace.FullName, signaturePart, isCaseSensitive);
							if (result != null && result.Count != 0)
							{
								result = FilterExtensionMethods(result, expression, arguments, filterByArguments, resolveMethodGroup);
								if (result != null && result.Count > 0)
									return result;
							}
						}
						// The loop ends at the outermost namespace, when GetParentNamespace yields
						// null.
						elementNamespace = GetParentNamespace(elementNamespace);
					}

					// search in types declared in project without namespaces
					result = FindExtensionMethodsInDefaultNamespace(activeProject,
						expression, arguments, filterByArguments, isCaseSensitive, resolveMethodGroup);
					// Three fallbacks follow in a fixed order: types outside any namespace, then
					// types in the project's root namespace, then namespaces imported by the file.
					// An earlier non-empty result hides any later ones.
					if (result != null && result.Count > 0)
						return result;

					// search in types without namespace
					result = FindExtensionMethodsInRootNamespace(activeProject,
						expression, arguments, filterByArguments, isCaseSensitive, resolveMethodGroup);
					if (result != null && result.Count > 0)
						return result;

					result = FindExtensionMethodsInReferencedNamespaces(activeProject,
						expression, arguments, filterByArguments, isCaseSensitive, resolveMethodGroup);
					if (result != null && result.Count > 0)
						return result;

					// Reached only when every scope came back null or empty.
					return null;
				}
				finally
				{
					// Runs on every return path and on exceptions, so the active project set above
					// never outlives this call.
					_ActiveProject = savedProject;
				}
			}
		}

		/// <summary>
		/// Needs an active project with a non-null RootNamespace that resolves to an element.
		/// Otherwise it returns null, because no other source of root types exists here. The type
		/// children of that element are searched and filtered like any other scope.
		/// </summary>
		private IElementCollection FindExtensionMethodsInRootNamespace(IProjectElement activeProject, IExpression element, IExpressionCollection arguments, bool filterByArguments, bool isCaseSensitive, bool resolveMethodGroup)
		{
			if (element == null)
				return null;
			IElementCollection collection = null;
			if (activeProject != null)
			{
				String rootNamespace = activeProject.RootNamespace;
				if (rootNamespace == null)
					return null;

				// resolve root namespace
				IElement root = activeProject.FindElementByFullName(rootNamespace);
				if (root == null)
					return null;
				collection = ElementCollector.CollectElements(root.Children, ElementFilters.Type);
			}
			if (collection != null)
			{
				IElementCollection methods = FindExtensionMethods(collection, element, arguments, isCaseSensitive);
				IElementCollection resolvedMethods = FilterExtensionMethods(methods, element, arguments, filterByArguments, resolveMethodGroup);
				return resolvedMethods;
			}
			return null;
		}

		/// <summary>
		/// Gathers types that sit outside any namespace. It takes the project's own root symbols
		/// first, then handles each assembly reference in list order. A project reference
		/// contributes its source project's root symbols; any other reference contributes its
		/// assembly model's root elements. Returns an empty collection, never null, so callers only
		/// need to check Count.
		/// </summary>
		private IElementCollection FindRootTypesInProject(IProjectElement project)
		{
			IElementCollection types = new IElementCollection();
			if (project == null)
				return types;

			// If the source model is not a ProjectSourceModelCache, the `as` cast yields null and
			// the empty collection is returned. Referenced assemblies are then not visited either.
			ProjectSourceModelCache sourceCache = project.SourceModel as ProjectSourceModelCache;
			if (sourceCache == null)
				return types;

			IElementCollection rootProjectSymbols = sourceCache.RootProjectSymbols;
			if (rootProjectSymbols != null && rootProjectSymbols.Count != 0)
				types.AddRange(ElementCollector.CollectElements(rootProjectSymbols, ElementFilters.Type));

			AssemblyReferenceCollection assemblies = sourceCache.Assemblies;
			if (assemblies == null || assemblies.Count == 0)
				return types;

			foreach (AssemblyReference reference in assemblies)
			{
				// Null references, or references whose project or model is missing, are skipped
				// rather than ending the scan, so one unloaded reference does not hide the rest.
				if (reference == null)
					continue;
				if (reference.IsProjectReference)
				{
					// use source project reference
					ProjectElement projectReference = reference.SourceProject;
					if (projectReference == null)
						continue;
					ProjectSourceModelCache sourceReferenceCache = projectReference.SourceModel;
					if (sourceReferenceCache == null)
						continue;
					IElementCollection sources = sourceReferenceCache.RootProjectSymbols;
					if (sources != null && sources.Count != 0)
						types.AddRange(ElementCollector.CollectElements(sources, ElementFilters.Type));
				}
				else
				{
					AssemblyModelBase referencedAssemblyModel = reference.AssemblyModel;
					if (referencedAssemblyModel == null)
						continue;
					IElementCollection rootElements = referencedAssemblyModel.RootElements;
					if (rootElements != null && rootElements.Count != 0)
						types.AddRange(ElementCollector.CollectElements(rootElements, ElementFilters.Type));
				}
			}
			return types;
		}

		/// <summary>
		/// With an active project, the namespace-less types come from the project and its
		/// references. Without one, the search falls back to the types declared at the top level of
		/// the expression's first file. Returns null when no types or no candidate methods are
		/// found, before any filtering happens.
		/// </summary>
		private IElementCollection FindExtensionMethodsInDefaultNamespace(IProjectElement activeProject, IExpression element, IExpressionCollection arguments, bool filterByArguments, bool isCaseSensitive, bool resolveMethodGroup)
		{
			if (element == null)
				return null;
			IElementCollection rootTypesCollection = null;
			if (activeProject != null)
			{
				rootTypesCollection = FindRootTypesInProject(activeProject);
			}
			else
			{
				// An expression with no file cannot be placed anywhere, so the search stops here.
				ISourceFile firstFile = element.FirstFile;
				if (firstFile == null)
					return null;
				// return all types without namespace in the file
				IElementCollection nodesList = firstFile.Children;
				rootTypesCollection = ElementCollector.CollectElements(nodesList, ElementFilters.Type);
			}
			if (rootTypesCollection == null || rootTypesCollection.Count == 0)
				return null;
			IElementCollection methods = FindExtensionMethods(rootTypesCollection, element, arguments, isCaseSensitive);
			if (methods == null || methods.Count == 0)
				return null;
			IElementCollection resolvedMethods = FilterExtensionMethods(methods, element, arguments, filterByArguments, resolveMethodGroup);
			return resolvedMethods;
		}

		/// <summary>
		/// Retries one import relative to each enclosing namespace of the expression, innermost
		/// first. For an expression inside A.B, the name built by GetFullName from "A.B" and the
		/// import is asked before the one built from "A". The walk uses Parent, so it stops at the
		/// first parent that is not a namespace.
		/// </summary>
		private IElementCollection FindExtensionMethodsInParentReferencedNamespaces(IProjectElement project, IExpression element, IExpressionCollection arguments, bool filterByArguments, String import, string name, bool isCaseSensitive, bool resolveMethodGroup)
		{
			INamespaceElement parentNamespace = GetParentNamespace(element);
			while (parentNamespace != null)
			{
				String namespacePart = GetFullName(parentNamespace.FullName, import);
				IElementCollection methods = project.FindExtensionMethods(namespacePart, name, isCaseSensitive);
				if (methods != null && methods.Count != 0)
				{
					methods = FilterExtensionMethods(methods, element, arguments, filterByArguments, resolveMethodGroup);
					if (methods != null && methods.Count > 0)
						return methods;
				}
				parentNamespace = parentNamespace.Parent as INamespaceElement;
			}
			return null;
		}

		/// <summary>
		/// Goes through the file's imported namespaces in collection order. Each import is tried as
		/// written and then relative to the enclosing namespaces. The first import that yields a
		/// non-empty filtered set wins, so import order decides priority when two imports declare
		/// the same extension.
		/// </summary>
		private IElementCollection FindExtensionMethodsInReferencedNamespaces(IProjectElement activeProject, IExpression element, IExpressionCollection arguments, bool filterByArguments, bool isCaseSensitive, bool resolveMethodGroup)
		{
			if (element == null)
				return null;
			if (activeProject == null)
				return null;
			IElementCollection methods = null;
			ISourceFile file = element.FirstFile;
			if (activeProject == null || file == null)
				return null;
			// An empty or missing import list means this last scope has nothing to offer.
			StringCollection namespaceImports = GetFileImportedNamespaces(activeProject, file);
			if (namespaceImports == null || namespaceImports.Count == 0)
				return null;
			// The call's name is computed once and reused for every import and enclosing-namespace
			// combination.
			String name = LiteModelUtils.GetSignaturePart(element, false);
			foreach (String import in namespaceImports)
			{
				methods = activeProject.FindExtensionMethods(import, name, isCaseSensitive);
				if (methods != null && methods.Count != 0)
				{
					methods = FilterExtensionMethods(methods, element, arguments, filterByArguments, resolveMethodGroup);
					if (methods != null && methods.Count > 0)
						return methods;
				}
				methods = FindExtensionMethodsInParentReferencedNamespaces(activeProject, element, arguments, filterByArguments, import, name, isCaseSensitive, resolveMethodGroup);
				if (methods != null && methods.Count > 0)
					return methods;
			}
			return null;
		}

		/// <summary>
		/// Entries that are not types are skipped. Each type is mapped to its declaration, and only
		/// modules and static types are kept, since only those are searched for extension methods.
		/// Returns a collection that may be empty, never null.
		/// </summary>
		private IElementCollection GetExtensionMethods(IElementCollection types, IExpression element, IExpressionCollection arguments, bool isCaseSensitive)
		{
			int count = types.Count;
			IElementCollection methods = new IElementCollection();
			for (int i = 0; i < count; i++)
			{
				ITypeElement type = types[i] as ITypeElement;
				if (type == null)
					continue;
				ITypeElement typeDeclaration = GetTypeElementDeclaration(type);
				if (!CanContainExtensionMethods(typeDeclaration))
					continue;
				// Done before the type's members are read in FindExtensionMethods, which
				// enumerates `type.Members`.
				CompleteElementIfNeeded(typeDeclaration);
				IElementCollection foundMethods = FindExtensionMethods(typeDeclaration, element, isCaseSensitive);
				if (foundMethods != null)
					methods.AddRange(foundMethods);
			}
			return methods;
		}

		/// <summary>
		/// Builds the argument list an extension method is matched against, with the receiver first
		/// as the `this` argument. For `items.Where(p)` the list is [items, p]. When there is no
		/// receiver, only Visual Basic gets a synthetic this-reference, and other languages match
		/// on the explicit arguments alone. Returns null for elements that are not IWithSource.
		/// </summary>
		private IExpressionCollection GetExtensionMethodArguments(IElement element, IExpressionCollection arguments)
		{
			if (element == null)
				return null;
			IWithSource withSource = element as IWithSource;
			if (withSource == null)
				return null;
			IExpression source = withSource.Source;
			LiteExpressionCollection extensionArguments = new LiteExpressionCollection();
			if (source != null)
			{
				extensionArguments.Add(source);
			}
			else
			{
				AddBasicThisReferenceForExtensionMethod(extensionArguments, element);
			}
			if (arguments != null)
				extensionArguments.AddRange(arguments);
			return extensionArguments;
		}

		/// <summary>
		/// Only Visual Basic code gets the synthetic receiver. The node class matches the element's
		/// model family: a LanguageElements node for LanguageElement, a lite node otherwise. Its
		/// parent is set to the element so that it resolves in that context.
		/// </summary>
		private void AddBasicThisReferenceForExtensionMethod(LiteExpressionCollection extensionArguments, IElement element)
		{
			if (extensionArguments == null || element == null)
				return;
			if (!ParserServices.IsInVisualBasic(element))
				return;
			IThisReferenceExpression thisReferenceExpression = null;
			if (element is LanguageElements.LanguageElement)
				thisReferenceExpression = new LanguageElements.ThisReferenceExpression();
			else
				thisReferenceExpression = new LiteThisReferenceExpression();
			IElementModifier elementModifier = thisReferenceExpression as IElementModifier;
			// If the created node cannot take a parent, nothing is added and the argument list
			// keeps only the explicit arguments.
			if (elementModifier != null)
			{
				elementModifier.SetParent(element);
				extensionArguments.Add(thisReferenceExpression);
			}
		}

		/// <summary>
		/// First keeps the type's methods that report themselves as extension methods, then narrows
		/// them by the name from the element's signature. The generic-separator flag tells
		/// FindMembers whether that name carries generic markers. Returns null when the type has no
		/// extension methods at all.
		/// </summary>
		private IElementCollection FindExtensionMethods(ITypeElement type, IElement element, bool isCaseSensitive)
		{
			if (type == null || element == null)
				return null;
			IMemberElementCollection members = type.Members;
			if (members == null)
				return null;
			IElementCollection methods = new IElementCollection();
			IEnumerable<IElement> enumerator = members.GetEnumerable();
			if (enumerator != null)
			{
				foreach (IElement member in enumerator)
				{
					IMethodElement method = member as IMethodElement;
					if (method != null && method.IsExtensionMethod(this))
						methods.Add(method);
				}
			}
			if (methods.Count == 0)
				return null;
			String signaturePart = LiteModelUtils.GetSignaturePart(element);
			bool containsGenericNameSeparator = LiteModelUtils.HasGenericNameSeparator(signaturePart);
			IElementCollection foundMethods = LiteModelUtils.FindMembers(methods, signaturePart, isCaseSensitive, containsGenericNameSeparator);
			if (foundMethods == null)
				return null;
			return foundMethods;
		}

		/// <summary>
		/// Every search path funnels through here. The receiver-first argument list is built, and
		/// the actual overload check is left to ActivateAndFilterByArguments with both flags passed
		/// unchanged.
		/// </summary>
		private IElementCollection FilterExtensionMethods(IElementCollection methods, IExpression expression, IExpressionCollection arguments, bool filterByArguments, bool resolveMethodGroup)
		{
			if (methods == null || methods.Count == 0 || expression == null)
				return null;
			IExpressionCollection extensionArguments = GetExtensionMethodArguments(expression, arguments);
			IElementCollection resolvedMethods = ActivateAndFilterByArguments(methods, expression, extensionArguments, filterByArguments, resolveMethodGroup);
			return resolvedMethods;
		}

		/// <summary>
		/// Copies the namespace's types into a general element collection so that the
		/// collection-based overload can do the work.
		/// </summary>
		private IElementCollection FindExtensionMethods(INamespaceElement nameSpace, IExpression element, IExpressionCollection arguments, bool isCaseSensitive)
		{
			if (nameSpace == null)
				return null;
			ITypeElementCollection types = nameSpace.Types;
			IElementCollection nameSpaces = new IElementCollection();
			nameSpaces.AddRange(types);
			return FindExtensionMethods(nameSpaces, element, arguments, isCaseSensitive);
		}

		/// <summary>
		/// Turns an empty result into null so that callers can treat null as "nothing found".
		/// </summary>
		private IElementCollection FindExtensionMethods(IElementCollection types, IExpression element, IExpressionCollection arguments, bool isCaseSensitive)
		{
			if (types == null)
				return null;
			IElementCollection methods = GetExtensionMethods(types, element, arguments, isCaseSensitive);
			if (methods != null && methods.Count > 0)
				return methods;
			return null;
		}

		/// <summary>
		/// Only Visual Basic-style modules or types marked static qualify. A null type never
		/// qualifies.
		/// </summary>
		private bool CanContainExtensionMethods(ITypeElement type)
		{
			return type != null && (type is IModuleElement || type.IsStatic == true);
		}
		#endregion

		/// <summary>
		/// Searches base types depth first: each direct base is checked, then its own bases, before
		/// the next sibling. The shared `types` table records every visited type across the
		/// recursion, so a type reached by two paths is searched once and a cyclic hierarchy still
		/// ends. Interfaces are skipped unless canCheckInterfaces is set. The first non-empty
		/// filtered result wins.
		/// </summary>
		private IElementCollection FindMethodDeclarationsInBaseTypes(Hashtable types, IExpression element, ITypeElement type, string name, IExpressionCollection arguments, bool filterByArguments, bool canCheckInterfaces)
		{
			if (type == null || name == null)
				return null;
			ITypeElement[] baseTypes = ResolveBaseTypes(type);
			if (baseTypes == null)
				return null;
			int count = baseTypes.Length;
			for (int i = 0; i < count; i++)
			{
				ITypeElement baseType = baseTypes[i];
				if (!canCheckInterfaces && (baseType is IInterfaceElement))
					continue;
				if (types.ContainsKey(baseType))
					continue;
				// The type is recorded before its members are searched, so the recursive call
				// below cannot come back to it.
				types.Add(baseType, baseType);
				IElementCollection members = FindMembers(baseType, element, arguments, name, false);
				if (members != null && members.Count > 0)
				{
					// Reduces the found members to declarations that take parameters, plus members
					// reached through implicit variables, before the argument filter runs.
					IElementCollection methods = GetMemberDeclarationsList(members);
					IElementCollection resolvedMethods = FilterMembers(element, methods, arguments, filterByArguments);
					if (resolvedMethods != null && resolvedMethods.Count > 0)
						return resolvedMethods;
				}
				IElementCollection recursedMethods = FindMethodDeclarationsInBaseTypes(types, element, baseType, name, arguments, filterByArguments, canCheckInterfaces);
				if (recursedMethods != null && recursedMethods.Count > 0)
					return recursedMethods;
			}
			return null;
		}

		/// <summary>
		/// Resolves an HTML attribute's value to CSS rules: a class attribute is looked up by class
		/// name and an id attribute by id. Both lookups are scoped to the attribute's file and the
		/// owning tag's name. Other attributes, and attributes without a project or parent element,
		/// give null.
		/// </summary>
		private IElementCollection FindHtmlAttributeValueDeclaration(IHtmlAttribute attribute)
		{
			if (attribute == null)
				return null;
			IProjectElement project = GetProject(attribute);
			if (project == null)
				return null;
			IHtmlElement element = attribute.Parent as IHtmlElement;
			if (element == null)
				return null;
			//If 'class' Attribute
			if (LiteModelUtils.IsCssClassHtmlAttribute(attribute))
				return project.FindCssStylesByClassName(attribute.FirstFile, attribute.Value, element.Name);
			//If 'id' attribute
			if (LiteModelUtils.IsIdHtmlAttribute(attribute))
				return project.FindCssStylesById(attribute.FirstFile, attribute.Value, element.Name);
			// Only class and id attributes have a CSS lookup.
			return null;
		}
		/// <summary>
		/// Members reached through implicit variables are added first, then members that take
		/// parameters. One names table is shared by both AddRange calls, so the second call works
		/// with what the first one added.
		/// </summary>
		private IElementCollection GetMemberDeclarationsList(IElementCollection elements)
		{
			IElementCollection methods = new IElementCollection();
			Hashtable names = new Hashtable();
			IElementCollection implicitMethods = GetMembersFromImplicitVariables(elements);
			if (implicitMethods != null)
				AddRange(methods, names, implicitMethods);
			ElementTypeFilter methodFilter = new ElementTypeFilter(typeof(IWithParameters));
			IElementCollection realMethods = methodFilter.Apply(elements);
			AddRange(methods, names, realMethods);
			return methods;
		}

		/// <summary>
		/// Resolves the type from the lambda expression descriptor.
		/// </summary>
		/// <param name="expression">The expression.</param>
		/// <returns></returns>
		private IElement ResolveLambdaType(IAnonymousMethodExpression expression)
		{
			LambdaExpressionInference resolver = new LambdaExpressionInference(this);
			LambdaInferenceResult result = resolver.Resolve(expression);
			// The inferred lambda type is passed through ResolveType to get the element that is
			// returned.
			return ResolveType(result.LambdaType);
		}

		/// <summary>
		/// Resolves the lambda expression.
		/// </summary>
		/// <param name="expression">The expression.</param>
		/// <returns></returns>
		private LambdaInferenceResult ResolveLambdaExpression(IAnonymousMethodExpression expression)
		{
			LambdaExpressionInference resolver = new LambdaExpressionInference(this);
			// Unlike ResolveLambdaType, this returns the whole inference result rather than only
			// the resolved type.
			return resolver.Resolve(expression);
		}

		#region Binary Operator Expressions

		/// <summary>
		/// Returns null for an empty collection or as soon as any entry is null. Example: for [int,
		/// long], int becomes the candidate. int to long does not narrow and the two types differ,
		/// but long to int narrows, so long takes over. For [string, int], neither direction
		/// narrows, so the result is null.
		/// </summary>
		private IElement GetDominantType(IElementCollection types)
		{
			if (types == null || types.Count == 0)
				return null;
			IElement dominant = null;
			foreach (IElement type in types)
			{
				if (type == null)
					return null;
				if (dominant == null)
				{
					dominant = type;
					continue;
				}
				// The candidate stays dominant when the next type is the same or converting the
				// candidate to it narrows. Otherwise the next type takes over if converting it to
				// the candidate narrows, so the wider type wins. If neither direction narrows there
				// is no common type and the result is null.
				if (!DevExpress.SolriNex.StructuralParser.CodeAnalysis.TypeComparer.HasNarrowingConversion(this, dominant, type)
					&& !DevExpress.SolriNex.StructuralParser.CodeAnalysis.TypeComparer.TypesAreEqual(this, dominant, type))
				{
					if (DevExpress.SolriNex.StructuralParser.CodeAnalysis.TypeComparer.HasNarrowingConversion(this, type, dominant))
					{
						dominant = type;
						continue;
					}
					return null;
				}
			}
			return dominant;
		}


		/// <summary>
		/// Resolves every initializer and returns null if any is null or cannot be resolved. Nested
		/// initializers also add their own dominant type. Example: {{1, 2}, {3L}} gives sub-results
		/// int and long, hence long. {1, 2.0} has no nested initializers, so the resolved types int
		/// and double decide, giving double.
		/// </summary>
		private IElement GetArrayInitializerDominantType(IArrayInitializerExpression arrayInitializer)
		{
			if (arrayInitializer == null)
				return null;
			IExpressionCollection initializers = arrayInitializer.Initializers;
			if (initializers == null)
				return null;
			IElementCollection allTypes = new IElementCollection();
			IElementCollection resolvedTypes = new IElementCollection();
			foreach (IExpression initializer in initializers)
			{
				if (initializer == null)
					return null;
				IElement resolved = ResolveExpression(initializer);
				if (resolved == null)
					return null;
				resolvedTypes.Add(resolved);
				if (initializer is IArrayInitializerExpression)
				{
					IElement subDominentType = GetArrayInitializerDominantType((IArrayInitializerExpression)initializer);
					if (subDominentType == null)
						return null;
					allTypes.Add(subDominentType);
				}
			}
			// The counts match only when every initializer was itself a nested initializer.
			// Otherwise the plain resolved types of all initializers are used.
			if (initializers.Count != allTypes.Count)
				return GetDominantType(resolvedTypes);
			return GetDominantType(allTypes);
		}
		#endregion

		/// <summary>
		/// The rank is 1 for a null or empty initializer, or when any entry is not a nested
		/// initializer. Otherwise it is 1 plus the smallest nested rank. Example: {{1, 2}, {3}}
		/// gives 2, and {{{1}}, {2}} gives min(2, 1) + 1 = 2.
		/// </summary>
		private int GetArrayInitializerRank(IArrayInitializerExpression arrayInitializer)
		{
			if (arrayInitializer == null)
				return 1;
			IExpressionCollection initializers = arrayInitializer.Initializers;
			if (initializers == null || initializers.Count == 0)
				return 1;
			int minDepth = 0;
			foreach (IExpression initializer in initializers)
			{
				IArrayInitializerExpression subArrayInitializer = initializer as IArrayInitializerExpression;
				if (subArrayInitializer == null)
					return 1;
				// Zero works as "not yet set" because every recursive rank is at least 1.
				minDepth = minDepth == 0 ? GetArrayInitializerRank(subArrayInitializer) : Math.Min(minDepth, GetArrayInitializerRank(subArrayInitializer));
			}
			return minDepth + 1;
		}

		/// <summary>
		/// Returns null where the language does not support array initial values. Otherwise it
		/// builds an array type reference from the dominant element type and the nesting rank,
		/// falling back to System.Object when no dominant type exists. Example: {1, "a"} has no
		/// common type, so the result is an object array of rank 1.
		/// </summary>
		private IElement ResolveArrayInitializer(IArrayInitializerExpression arrayInitializer)
		{
			if (arrayInitializer == null)
				return null;
			if (!LanguageService.SupportsPopulatingAnArrayWithInitialValues(arrayInitializer))
				return null;
			int rank = this.GetArrayInitializerRank(arrayInitializer);
			IElement dominantType = GetArrayInitializerDominantType(arrayInitializer);
			if (dominantType == null)
				dominantType = ResolveSystemObject(arrayInitializer);
			LiteTypeReferenceExpression typeReference = LiteModelUtils.CreateTypeReferenceExpression(dominantType) as LiteTypeReferenceExpression;
			return new LiteArrayTypeReferenceExpression(typeReference, (ushort)rank);
		}

		#region Binary Operator Expressions

		/// <summary>
		/// Equality and inequality are boolean regardless of their operands. LogicalAnd counts as
		/// boolean only when at least one side is Boolean. Any other operator is boolean when the
		/// expression is a relational or logical operation node.
		/// </summary>
		private bool IsBooleanBinaryOperatorExpression(IBinaryOperatorExpression expression, bool leftSideTypeIsBoolean, bool rightSideTypeIsBoolean)
		{
			if (expression.BinaryOperator == BinaryOperatorType.Equality)
				return true;
			if (expression.BinaryOperator == BinaryOperatorType.InEquality)
				return true;
			if (expression.BinaryOperator == BinaryOperatorType.LogicalAnd)
				return (leftSideTypeIsBoolean || rightSideTypeIsBoolean);
			return (expression is IRelationalOperationExpression || expression is ILogicalOperationExpression);
		}

		private bool IsPrimitiveExpression(IExpression expr)
		{
			return ((expr as IPrimitiveExpression) != null);
		}

		/// <summary>
		/// Callers must have checked that both sides are primitive expressions, because the casts
		/// below throw otherwise. The checks run in order: boolean result, string, char, then
		/// integer pairs. Any other mix, such as an integer with a double literal, returns null so
		/// that the general path takes over.
		/// </summary>
		private IElement ResolvePrimitivesBinaryOperator(IBinaryOperatorExpression expression, IExpression left, IExpression right)
		{
			IPrimitiveExpression lExpression = (IPrimitiveExpression)left;
			IPrimitiveExpression rExpression = (IPrimitiveExpression)right;

			if (IsBooleanBinaryOperatorExpression(expression, (lExpression.PrimitiveType == PrimitiveType.Boolean), (rExpression.PrimitiveType == PrimitiveType.Boolean)))
				return Resolve(expression, PrimitiveType.Boolean);

			// The code below resolves the case of binary operator between two primitives
			// of different types. The lower priority (e.g. char) is changed to the higher (e.g. string)
			if (lExpression.Value is string || rExpression.Value is string)
				return Resolve(expression, PrimitiveType.String);

			if ((lExpression.Value is char) || (rExpression.Value is char))
				return Resolve(expression, PrimitiveType.Char);

			if (PrimitiveTypeUtils.IsIntegerType(lExpression.PrimitiveType) && PrimitiveTypeUtils.IsIntegerType(rExpression.PrimitiveType))
			{
				PrimitiveType primitiveType = PrimitiveType.Unknown;
				// Without a LanguageService the type stays Unknown and is resolved as Unknown.
				if (LanguageService != null)
					primitiveType = ParserServices.GetBinaryOperatorType(expression, lExpression.PrimitiveType, rExpression.PrimitiveType);  // lang.binary operator type may use languageservice (not supported by ZenmeRix project)
				if (primitiveType == PrimitiveType.Double)
					primitiveType = PrimitiveType.Int32;
				return Resolve(expression, primitiveType);
			}
			return null;
		}

		/// <summary>
		/// True only for variables flagged IsTypeDef; anything that is not an IBaseVariable gives
		/// false.
		/// </summary>
		bool IsTypeDefDeclaration(IElement declaration)
		{
			IBaseVariable baseVariable;
			if ((baseVariable = declaration as IBaseVariable) == null)
				return false;
			return baseVariable.IsTypeDef;
		}

		/// <summary>
		/// Tries, in order: the literal shortcut, OperatorResolver, the null-coalescing rule, the
		/// boolean rule, string concatenation, the enum rule, and two type choosers. The left
		/// operand's type is the last resort. The right side is resolved before the left so that
		/// attribute initializers can stop after it.
		/// </summary>
		private IElement ResolveBinaryOperatorExpression(IBinaryOperatorExpression expression)
		{
			if (expression == null)
				return null;
			IExpression left = expression.LeftSide;
			IExpression right = expression.RightSide;
			bool isLPrimitive = IsPrimitiveExpression(left);
			bool isRPrimitive = IsPrimitiveExpression(right);
			if (isLPrimitive && isRPrimitive)
			{
				IElement result = ResolvePrimitivesBinaryOperator(expression, left, right);
				if (result != null)
					return result;
			}

			IElement rightElement = right != null ? ResolveElementType(right.Resolve(this)) : null;
			// For an attribute variable initializer, the value on the right decides the type, and
			// the left side is never resolved.
			if (expression is IAttributeVariableInitializer)
				return rightElement;
			IElement leftElement = left != null ? ResolveElementType(left.Resolve(this)) : null;

			OperatorResolver OperatorResolver = new OperatorResolver(this);
			// Any result from OperatorResolver takes priority; the rules below apply only when it
			// yields null.
			IElement operatorType = OperatorResolver.ResolveBinaryOperator(expression, leftElement, rightElement);
			if (operatorType != null)
				return operatorType;

			// NullCoalescingExpression handling
			if (expression is INullCoalescingExpression)
			{
				// For `a ?? b` with a nullable left side such as int?, the result is the
				// underlying int when b converts to int, ignoring operator overloads. `x ?? 0`
				// therefore resolves to int.
				IElement leftNullableType = LiteModelUtils.GetNullableElementType(this, leftElement);
				if (leftNullableType != null)
				{
					IElement resultType = ResolveType(leftNullableType);
					if (ArgumentsHelper.HasParamConversion(this, leftNullableType, rightElement, right, true, TypeConversionMode.IgnoreOperatorOverloads))
						return resultType;
				}
			}

			// Operand types are compared by reference with the resolved Boolean type element.
			ITypeElement boolType = Resolve(expression, PrimitiveType.Boolean) as ITypeElement;
			if (IsBooleanBinaryOperatorExpression(expression, (leftElement == boolType), (rightElement == boolType)))
				return boolType;

			if (expression.BinaryOperator == BinaryOperatorType.Addition || expression.BinaryOperator == BinaryOperatorType.ConcatenateOperator)
			{
				// NOTE:
				//  All we know at this point is the string operator is binary and 
				//  one of the expressions is e string. The other expression may or
				//  may not be a string. If it's not a string, then concatenation 
				//  automatically calls .ToString() on the other which is done in the
				//  protected section (does the language actually support that?

				// if either are  strings, make the result  string
				IElement stringType = ResolveSystemString(expression);
				// Only reached for addition or concatenation. The result is string when either
				// side resolved to the same String element; other combinations continue below.
				if (leftElement == stringType || rightElement == stringType)
					return stringType;
			}

			//if it becomes BinaryOperatorExpression for indexed property:
			//transparently resolved (as left side)
			if (leftElement is IEnumerationElement || rightElement is IEnumerationElement)
				return DevExpress.SolriNex.StructuralParser.CodeAnalysis.TypeComparer.ResolveBinaryOperatorWithEnumsType(this, expression.BinaryOperator, left, right);

			// The explicit-type chooser is asked before the implicit one, so implicit conversions
			// are considered only when no type is chosen directly.
			IElement betterType = ChooseAppropriateType(expression, left, right, leftElement, rightElement);
			if (betterType != null)
				return betterType;

			betterType = ChooseAppropriateImplicitType(expression, left, right, leftElement, rightElement);
			if (betterType != null)
				return betterType;

			// When nothing else applies, the left operand's type is the result, which may be null
			// if the left side did not resolve.
			return leftElement;
		}

		#endregion

		#region UnaryOperatorExpression

		private IElement ResolveUnaryOperatorExpression(IUnaryOperatorExpression expression)
		{
			// The operand's type is resolved to its element type first, so OperatorResolver
			// receives a type rather than the declaration the operand names.
			IElement operatorType = ResolveExpression(expression.Expression);
			IElement type = ResolveElementType(operatorType);
			return ResolveUnaryOperatorExpression(expression, type);
		}

		private IElement ResolveUnaryOperatorExpression(IUnaryOperatorExpression expression, IElement type)
		{
			// A new OperatorResolver is made for each call and shares nothing with earlier ones.
			OperatorResolver OperatorResolver = new OperatorResolver(this);
			return OperatorResolver.ResolveUnaryOperator(expression, type);
		}
		#endregion

		// The method returns pointer type based on underlying expression if resolved
		// object is String and the expression is a pointer
		IElement ResolveLanguagePointerType(IExpression expression, IElement resolved)
		{
			// Only in languages without implicit pointers, and only when the resolved type is
			// System.String, is a pointer-like type returned. Projects with native compile options
			// get a char-based reference built from STR_Char. Others get an array type reference
			// built from the resolved type. Every other case returns `resolved` unchanged.
			IProjectElement activeProject = GetProject(expression);
			if (!ParserServices.SupportsImplicitPointers(expression)) //it is string, not pointer
			{
				if (IsSystemString(resolved))
				{
					if (activeProject != null)
						if (activeProject.HasNativeCompileOptions)
						{
							//Strings in C# are similar to char* here.
							return LiteModelUtils.CreateTypeReferenceExpression(expression, STR_Char, true, false);
						}
					IArrayTypeReferenceExpression type = LiteModelUtils.CreateTypeReferenceExpression(resolved, true);
					return type;
				}
			}
			return resolved;
		}

		/// <summary>
		/// True only for local declarations that are both implicit and marked as the returned
		/// value.
		/// </summary>
		private bool IsImplicitVariable(IElement element)
		{
			if (element == null)
				return false;
			ILocalDeclaration localDeclaration;
			if ((localDeclaration = element as ILocalDeclaration) == null)
				return false;
			return (localDeclaration.IsImplicit && localDeclaration.IsReturnedValue);
		}

		/// <summary>
		/// Both checks must pass: the language-level check from ParserServices and the target's own
		/// IsVirtual flag.
		/// </summary>
		private bool CheckBaseMemberVirtualModifier(IMemberElement target)
		{
			bool hasModifier = ParserServices.CheckBaseMemberVirtualModifier(target);
			return hasModifier && target.IsVirtual;
		}

		#region ISourceTreeResolver Members
		/// <summary>
		/// Calls nest. Only the call that raises the counter from 0 to 1 creates fresh caches and
		/// clears the active project, and nested calls reuse them. The full-name cache has its own
		/// lock, so its readers synchronize on that lock rather than on this object.
		/// </summary>
		public void BeginResolve()
		{
			lock (this)
			{
				_ResolveCounter++;
				if (_ResolveCounter == 1)
				{
					_BaseTypesCache = new Hashtable();
					_ImplicitElements = new Hashtable();
					_NamedArgumentsCache = new Hashtable();
					_LocalDeclarationCaches = new Hashtable();
					_DeclarationsCache = new ResolverDeclarationsCache();
					_ActiveProject = null;
					lock (_FullNameCacheLock)
						_FullNameCache = new Hashtable();
				}
			}
		}

		/// <summary>
		/// Caches survive until the last matching EndResolve. For example, Begin, Begin, End keeps
		/// them, and a second End clears and drops them. The counter is clamped at zero, so an
		/// unmatched extra End does not leave it negative. The next BeginResolve then starts a
		/// fresh session.
		/// </summary>
		public void EndResolve()
		{
			lock (this)
			{
				--_ResolveCounter;
				if (_ResolveCounter <= 0)
				{
					_ResolveCounter = 0;
					_ActiveProject = null;
					if (_BaseTypesCache != null)
						_BaseTypesCache.Clear();
					_BaseTypesCache = null;
					if (_LocalDeclarationCaches != null)
						_LocalDeclarationCaches.Clear();
					_LocalDeclarationCaches = null;
					if (_DeclarationsCache != null)
						_DeclarationsCache.Clear();
					_DeclarationsCache = null;
					if (_ImplicitElements != null)
						_ImplicitElements.Clear();
					_ImplicitElements = null;
					if (_NamedArgumentsCache != null)
						_NamedArgumentsCache.Clear();
					_NamedArgumentsCache = null;

					lock (_FullNameCacheLock)
					{
						if (_FullNameCache != null)
							_FullNameCache.Clear();
						_FullNameCache = null;
					}
				}
			}
		}

		public IElement FindTypeOrNamespace(IElement element)
		{
			if (element == null)
				return null;
			// The name comes from the element's signature and is passed to the name-based
			// overload.
			String name = LiteModelUtils.GetSignaturePart(element);
			return FindTypeOrNamespace(element, name);
		}

		/// <summary>
		/// When LiteModelUtils.IsAncestorForType reports true for the found type and the element,
		/// the search repeats from that type, one level up. Lite types and activated generics are
		/// returned as found. Other types are looked up again by full name, and the found type is
		/// kept only if that lookup fails.
		/// </summary>
		public ITypeElement FindParentType(IElement element)
		{
			if (element == null)
				return null;
			ITypeElement baseType = GetParentTypeForElement(element);
			if (baseType == null)
				return null;
			if (LiteModelUtils.IsAncestorForType(baseType, element))
				return FindParentType(baseType);
			if ((baseType is LiteElement) || baseType.IsActivatedGeneric)
				return baseType;

			ITypeElement realType = FindElementByFullName(element, baseType.FullName) as ITypeElement;
			if (realType == null)
				return baseType;
			return realType;
		}

		/// <summary>
		/// Takes the first prototype that FindPrototypes returns. It gives null when there is none
		/// or when that first entry is not a field.
		/// </summary>
		public IFieldElement FindPrototype(IBaseVariable variable)
		{
			if (variable == null)
				return null;
			IBaseVariable[] prototypes = FindPrototypes(variable);
			if (prototypes == null || prototypes.Length == 0)
				return null;
			return prototypes[0] as IFieldElement;
		}

		/// <summary>
		/// A qualified variable is matched by name among the children of the qualifier's first
		/// declaration. An unqualified one must be a field, and its prototypes are searched across
		/// the project.
		/// </summary>
		public IFieldElement[] FindPrototypes(IBaseVariable variable)
		{
			if (variable == null)
				return null;

			if (variable.NameQualifier != null)
			{
				// Name qualifier
				IElement element = FindFirstDeclaration(variable.NameQualifier);
				if (element == null)
					return null;
				// The name portion is taken without the qualifier, so it can be matched against
				// the qualifier's children.
				string name = LiteModelUtils.GetSignaturePart(variable, true, false);	// Get Name portion of qualifier
				IElementCollection elements = LiteModelUtils.FindElements(element.Children, name);
				if (elements == null || elements.Count == 0)
					return null;
				return (IFieldElement[])elements.ToArray(typeof(IFieldElement));
			}
			else
			{
				IFieldElement field = variable as IFieldElement;
				if (field == null)
					return null;
				IMemberElement[] prototypes = FindMemberPrototypesInProject(field);
				if (prototypes != null)
					return Array.ConvertAll<IMemberElement, IFieldElement>(prototypes, input => input as IFieldElement);
				return null;
			}
		}

		/// <summary>
		/// The attribute hides the method from IntelliSense listings. Constructors and destructors
		/// yield the method itself when it is an IMethodPrototypeElement. Otherwise the qualifier
		/// must resolve to a property, and a case-sensitive name of "get" selects the getter while
		/// any other name selects the setter.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public IElement FindAccessorPrototype(IMethodElement method)
		{
			if (method == null)
				return null;
			if (method.ElementType == LanguageElementType.Constructor || method.ElementType == LanguageElementType.Destructor)
				return method as IMethodPrototypeElement;
			if (method.NameQualifier == null)
				return null;
			IElement element = FindFirstDeclaration(method.NameQualifier);
			if (element == null || !(element is IPropertyElement))
				return null;
			IPropertyElement property = (IPropertyElement)element;
			// We're looking for either property.Getter or property.Setter, and the method we've been given is one of those!
			if (string.Compare(method.Name, "get", false) == 0)
				return property.GetMethod;
			else
				return property.SetMethod; // Hack, but we know method is either get or set, if it's not get it's set.
		}

		/// <summary>
		/// Finds the main prototype of the specified method.
		/// </summary>
		/// <param name="method">The method.</param>
		public IMethodPrototypeElement FindPrototype(IMethodElement method)
		{
			// A null or empty prototype list gives null.
			IMethodPrototypeElement[] prototypes = FindPrototypes(method);
			return FindMostCompletePrototype(prototypes);
		}

		/// <summary>
		/// Sorts the caller's array in place with OptionalParametersCountComparer and returns the
		/// last entry, the one that sorts greatest under that comparer.
		/// </summary>
		private IMethodPrototypeElement FindMostCompletePrototype(IMethodPrototypeElement[] prototypes)
		{
			if (prototypes == null || prototypes.Length == 0)
				return null;
			int prototypeCount = prototypes.Length;
			Array.Sort(prototypes, OptionalParametersCountComparer.Default);
			return prototypes[prototypeCount - 1];
		}

		#endregion
	}

}
