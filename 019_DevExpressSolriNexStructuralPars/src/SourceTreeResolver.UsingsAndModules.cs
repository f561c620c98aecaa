/*
 * Resolves a name used in source code to the elements it declares by searching scopes in a fixed
 * order: the enclosing type, its base types, outer types, modules, parent namespaces, aliases and
 * using declarations. FindDeclaration is the broad entry point. It tries this/base references and
 * attribute-related lookups before it falls through to type-reference and general declaration
 * searches. Almost every search returns the first non-empty collection it meets, so the order of
 * checks decides which declaration wins. Module-member lookups go through the resolving cache when
 * one exists, and full-name lookups go through the project, the file, the assembly model and then
 * every assembly.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Collections;
using DevExpress.SolriNex.Common;
using DevExpress.ZenmeRix.MetaData;
namespace DevExpress.SolriNex.StructuralParser {
  public partial class SourceTreeResolver : ISourceTreeResolver {
    /// <summary>
    /// Keeps a constructor only when its declaring type's IsGeneric matches the reference's
    /// IsGeneric, so a reference written with type arguments drops the constructors of a same-named
    /// non-generic type, and the reverse. Non-constructors and constructors with no parent type
    /// always pass. When members is null or expr is not an element reference, the input collection
    /// is returned unchanged rather than copied.
    /// </summary>
    private IElementCollection FilterGenericConstructors(IElementCollection members, IExpression expr) {
      IElementReferenceExpression elemRef = expr as IElementReferenceExpression;
      if (members == null || elemRef == null) return members;
      IElementCollection result = new IElementCollection();
      foreach (IElement elem in members) {
        IMethodElement methodElem = elem as IMethodElement;
        if (methodElem != null && methodElem.IsConstructor) {
          ITypeElement parentTypeElem = methodElem.ParentType;
          if (parentTypeElem != null && parentTypeElem.IsGeneric != elemRef.IsGeneric) continue;
        }
        result.Add(elem);
      }
      return result;
    }
    /// <summary>
    /// Returns the type itself when it is already usable as a declaration: an activated generic, a
    /// type from an assembly model, or a LiteElement. Otherwise it looks the type up again by full
    /// name, starting from the type. That lookup can yield null when nothing is found or when the
    /// hit is not a type.
    /// </summary>
    private ITypeElement GetTypeElementDeclaration(ITypeElement type) {
      if (type == null) return null;
      if (type.IsActivatedGeneric) return type;
      if (type.AssemblyModel != null) return type;
      if (type is LiteElement) return type;
      return FindElementByFullName(type, type.FullName) as ITypeElement;
    }
    /// <summary>
    /// A type element resolves to its declaration, and any other element resolves to its enclosing
    /// type, so callers get the type whose members are in scope.
    /// </summary>
    internal ITypeElement GetParentOrCurrentType(IElement element) {
      if (element == null) return null;
      if (element is ITypeElement)
        return GetTypeElementDeclaration((ITypeElement)element);
      return GetParentType(element);
    }
    /// <summary>
    /// Holds at most one element, the enclosing or current type. The result is empty rather than
    /// null when there is none, so callers can loop over it without a null check.
    /// </summary>
    private IElementCollection GetElementDeclarations(IElement element) {
      IElementCollection result = new IElementCollection();
      ITypeElement parentType = GetParentOrCurrentType(element);
      if (parentType != null)
        result.Add(parentType);
      return result;
    }
    /// <summary>
    /// Only types whose name is null or empty count. Any other member kind, and any named type,
    /// returns false.
    /// </summary>
    private bool IsNamelessType(IMemberElement member) {
      ITypeElement type = member as ITypeElement;
      if (type == null) return false;
      string name = type.Name;
      if (name == null || name.Length == 0) return true;
      return false;
    }
    /// <summary>
    /// Searches depth-first through nested nameless types only, skipping named ones, for fields
    /// with the given name. A direct hit is activated against expr for generics. A hit from the
    /// recursive call comes back already activated, so it is returned as is. Returns null when
    /// element is not a type or nothing matches at any depth.
    /// </summary>
    private IElementCollection FindFieldsInNestedTypes(IElement element, IExpression expr, string name) {
      ITypeElement type = element as ITypeElement;
      if (type == null) return null;
      bool genericName = LiteModelUtils.HasGenericNameSeparator(name);
      bool caseSensitive = IsLanguageCaseSensitive(expr);
      IMemberElementCollection members = type.Members;
      foreach (IMemberElement member in members) {
        if (IsNamelessType(member)) {
          ITypeElement nestedType = member as ITypeElement;
          IElementCollection fields = LiteModelUtils.FindFields(nestedType, name, caseSensitive, genericName);
          if (fields != null && fields.Count > 0) return GenericElementActivator.ActivateGenericElements(this, fields, expr);
          fields = FindFieldsInNestedTypes(nestedType, expr, name);
          if (fields != null && fields.Count > 0) return fields;
        }
      }
      return null;
    }
    /// <summary>
    /// Looks the name up among the delegate's own methods and passes the hits to the shared
    /// activation and argument filter. Returns null as soon as the delegate, its method list or the
    /// name lookup is missing.
    /// </summary>
    private IElementCollection FindDelegateMembers(IDelegateElement delegateElement, IExpression expr, IExpressionCollection arguments, string name, bool filterByArguments, bool resolveMethodGroup) {
      if (delegateElement == null)
        return null;
      IElementCollection delegateMethods = delegateElement.DelegateMethods;
      if (delegateMethods == null)
        return null;
      IElementCollection delegateMethodMembers = LiteModelUtils.FindElements(delegateMethods, name);
      if (delegateMethodMembers == null)
        return null;

      return ActivateAndFilterByArguments(delegateMethodMembers, expr, arguments, filterByArguments, resolveMethodGroup);
    }
    /// <summary>
    /// An activated generic is replaced by its generic template before the walk, so
    /// Outer&lt;int&gt; matches an enclosing Outer&lt;T&gt;. Only the parents of start are
    /// compared, by reference, moving outward through GetParentType. start itself is never
    /// compared.
    /// </summary>
    private bool IsParentOrOuterType(IElement start, IElement type) {
      if (start == null)
        return false;
      IGenericElement type2 = type as IGenericElement;
      if (type2 != null && type2.IsActivatedGeneric) {
        type = type2.GenericTemplate as ITypeElement;
      }
      if (type == null) return false;
      for (ITypeElement parentType = GetParentType(start); parentType != null; parentType = GetParentType(parentType)) {
        if (parentType == type) return true;
      }
      return false;
    }
    /// <summary>
    /// Search order within the enclosing type: its members; then delegate methods if it is a
    /// delegate; then fields of nameless nested types in languages with root members; then module
    /// members. The first non-empty result wins. Returns null for a null start or an empty name.
    /// </summary>
    private IElementCollection FindMembersInTheCurrentType(IElement start, IExpression expr, IExpressionCollection arguments, string name, bool filterByArguments, bool resolveMethodGroup) {
      if (start == null || name == null || name == string.Empty) return null;
      IElementCollection parents = this.GetElementDeclarations(start);
      for (int i = 0; i < parents.Count; i++) {
        IElement parent = parents[i];
        if (parent != null) {
          IElementCollection result = null;
          result = FindMembers(parent, expr, arguments, name, filterByArguments, resolveMethodGroup);
          if (result != null && result.Count > 0) return result;

          IDelegateElement delegate2 = parent as IDelegateElement;
          if (delegate2 != null) {
            result = FindDelegateMembers(delegate2, expr, arguments, name, filterByArguments, resolveMethodGroup);
            if (result != null && result.Count > 0) return result;
          }

          if (ParserServices.SupportsRootMembers(start)) {
            result = FindFieldsInNestedTypes(parent, expr, name);
            if (result != null && result.Count > 0) return result;
          }
          result = FindModuleMembers(parent, name, IsLanguageCaseSensitive(expr));
          if (result != null && result.Count > 0) return result;
          // When nothing matched but the reference is late-bound, a single System.Object stands as
          // the result so resolution does not come back empty.
          if (LiteModelUtils.IsLateBindingReference(this, expr)) {
            result = new IElementCollection();
            result.Add(ResolveSystemObject(expr));
            return result;
          }
        }
      }
      return null;
    }
    /// <summary>
    /// Interface bases are searched only when the start is an interface or a type parameter. For
    /// classes and structs, FindMembersInHierarchy skips interface entries among the bases.
    /// </summary>
    private bool CanCheckInterfaces(IElement current) {
      if (current is IInterfaceElement) return true;
      ITypeElement type = current as ITypeElement;
      if (type != null && type.IsTypeParameter) return true;
      return false;
    }
    /// <summary>
    /// Parent containment is checked first. Failing that, the element counts as inside when its
    /// first name range falls within any of the scope's ranges, a purely textual test. A scope with
    /// no ranges yields false.
    /// </summary>
    private bool IsLocatedInside(IElement element, IElement scope) {
      if (element == null || scope == null) return false;
      if (element.IsParentedBy(scope)) return true;
      TextRange firstNameRange = element.FirstNameRange;
      SourceRange firstRange = firstNameRange.ToSourceRange();
      ITextRangeCollection ranges = scope.Ranges;
      if (ranges == null || ranges.Count == 0) return false;
      int rangesCount = ranges.Count;
      for (int i = 0; i < rangesCount; i++) {
        SourceRange range = ranges[i].ToSourceRange();
        if (range.Contains(firstRange)) return true;
      }
      return false;
    }
    /// <summary>
    /// A fresh visited table for each lookup ensures that a base type reached along several paths
    /// is searched only once.
    /// </summary>
    private IElementCollection FindMembersInHierarchy(IElement start, IExpression expr, IExpressionCollection arguments, string name, bool filterByArguments, bool resolveMethodGroup) {
      Hashtable types = new Hashtable();
      IElement current = GetParentOrCurrentType(start);
      bool canCheckInterfaces = CanCheckInterfaces(current);
      ITypeElement first = GetParentOrCurrentType(start); 
      return FindMembersInHierarchy(types, first, start, expr, arguments, name, canCheckInterfaces, filterByArguments, resolveMethodGroup);
    }
    /// <summary>
    /// Walks the bases depth-first. Each unvisited base is searched, then its own bases are
    /// searched recursively before the next sibling base, so a nearer ancestor on the first branch
    /// wins over a later direct base. Returns null on null or empty input but Empty when nothing is
    /// found, and callers test both.
    /// </summary>
    private IElementCollection FindMembersInHierarchy(Hashtable types, ITypeElement first, IElement start, IExpression expr, IExpressionCollection arguments, string name, bool canCheckInterfaces, bool filterByArguments, bool resolveMethodGroup) {
      if (start == null || first == null || name == null || name == string.Empty) return null;
      IElementCollection result;
      IElement current = GetParentOrCurrentType(start);
      ITypeElement[] baseTypes = ResolveBaseTypes(current as ITypeElement);
      int baseTypesCount = baseTypes.Length;
      for (int i = 0; i < baseTypesCount; i++) {
        ITypeElement type = baseTypes[i];
        // Skips any base that is the starting type or shares its generic template, so the walk
        // never searches the type it started from as its own ancestor.
        if (type != null && !LiteTypeElement.CheckSameTypeReferenceOrGenericTemplate(type, first)) {
          if (!canCheckInterfaces) {
            if (type is IInterfaceElement) continue;
          }
          // The table is shared across recursion levels, so this check also stops re-entry through
          // a cycle in the base list.
          if (!types.ContainsKey(type)) {
            types.Add(type, type);
            // Private members of a base are visible only when the current type is nested inside it
            // or the expression lies textually inside it. Otherwise only non-private members are
            // searched.
            if (current.IsParentedBy(type) || IsLocatedInside(expr, type)) {
              result = FindMembers(type, expr, arguments, name, filterByArguments, resolveMethodGroup);
            } else {
              result = FindNonPrivateMembers(type, expr, arguments, name, filterByArguments, resolveMethodGroup);
            }
            if (result != null && result.Count > 0)
              return result;
            result = FindMembersInHierarchy(types, first, type, expr, arguments, name, canCheckInterfaces, filterByArguments, resolveMethodGroup);
            if (result != null && result.Count > 0)
              return result;
          }
        }
      }
      return IElementCollection.Empty;
    }

    /// <summary>
    /// Walks enclosing types outward from start. At each level it tries const and static members or
    /// nested types, then module members, and the nearest outer type with a hit wins. Case
    /// sensitivity comes from start's language.
    /// </summary>
    private IElementCollection FindMembersInOuterTypes(IElement start, IExpression expr, string name) {
      if (start == null || expr == null || string.IsNullOrEmpty(name)) return null;
      bool caseSensitive = IsLanguageCaseSensitive(start);
      for (ITypeElement outerType = GetParentType(start); outerType != null; outerType = GetParentType(outerType)) {
        IElementCollection members = FindConstStaticMembersOrTypes(outerType, expr, name);
        if (members != null && members.Count > 0) return members;
        members = FindModuleMembers(outerType, name, caseSensitive);
        if (members != null && members.Count > 0) return members;
      }
      return null;
    }
    /// <summary>
    /// Uncached lookup: gathers the modules visible from parent and searches them all.
    /// </summary>
    private IElementCollection FindModuleMembersInternal(IElement parent, string name, bool caseSensitive) {
      if (name == null || name.Length == 0) return null;
      IElementCollection modules = GetModules(parent);
      return FindMembersInModules(modules, name, caseSensitive);
    }
    /// <summary>
    /// Memoizes per (parent, name, caseSensitive). The computed result is stored whatever it is,
    /// including null or an empty collection, so a repeated miss reuses the stored value.
    /// </summary>
    private IElementCollection FindModuleMembers(IElement parent, string name, bool caseSensitive) {
      if (name == null || name.Length == 0) return null;
      IResolvingCache resolvingCache = GetResolvingCache();
      if (resolvingCache == null)
        return FindModuleMembersInternal(parent, name, caseSensitive);
      if (resolvingCache.ContainsModuleMembers(parent, name, caseSensitive)) return resolvingCache.GetModuleMembers(parent, name, caseSensitive);
      IElementCollection members = FindModuleMembersInternal(parent, name, caseSensitive);
      resolvingCache.AddModuleMembers(parent, name, caseSensitive, members);
      return members;
    }
    

    /// <summary>
    /// Unlike most lookups here, this gathers matches from every module instead of stopping at the
    /// first. It returns an empty collection, not null, when modules exist but none match. Each
    /// module goes through CompleteElementIfNeeded before its members are searched.
    /// </summary>
    private IElementCollection FindMembersInModules(IElementCollection modules, string name, bool caseSensitive) {
      if (modules == null || name == null || name.Length == 0) return null;
      bool genericName = LiteModelUtils.HasGenericNameSeparator(name);
      int count = modules.Count;
      if (count == 0) return null;
      IElementCollection result = new IElementCollection();
      for (int i = 0; i < count; i++) {
        ITypeElement module = modules[i] as ITypeElement;
        CompleteElementIfNeeded(module);
        IElementCollection elements = LiteModelUtils.FindMembers(module, name, caseSensitive, genericName);
        if (elements != null && elements.Count > 0)
          result.AddRange(elements);
      }
      return result;
    }
    /// <summary>
    /// An element with no parent namespace is treated as belonging to the default namespace.
    /// </summary>
    private bool IsInDefaultNamespace(IElement element) {
      if (element == null) return false;
      return GetParentNamespace(element) == null;
    }
    /// <summary>
    /// Fetches all project module members with the name, then climbs namespaces outward from start.
    /// At each level it keeps members whose namespace full name matches that level, and it stops at
    /// the first level with any match. Example: from A.B it tests "A.B", then "A", then the default
    /// level, where members with no namespace are taken.
    /// </summary>
    private IElementCollection FindModuleMembersInParentNamespaces(IElement start, string name) {
      IElementCollection result = new IElementCollection();
      if (start == null || name == null || name.Length == 0) return result;
      IProjectElement project = GetProject(start);
      if (project == null) return result;
      IElementCollection members = project.GetModuleMembers(name);
      if (members == null || members.Count == 0)
        return result;

      IElement parentNamespace = start;
      while (parentNamespace != null) {
        bool isDefaultNamespace = false;
        IElement prevNamespace = GetParentNamespace(parentNamespace);
        if (prevNamespace == null)
          isDefaultNamespace = true;

        // Guards against a namespace that reports itself as its own parent, which would otherwise
        // make the loop spin forever.
        if (prevNamespace == parentNamespace)
          return result;

        parentNamespace = prevNamespace;
        string namespaceName = string.Empty;
        // At the default level the compared name stays empty, and members in no namespace are
        // matched by the IsInDefaultNamespace branch instead.
        if (!isDefaultNamespace) {
          namespaceName = parentNamespace.FullName;
        }

        int membersCount = members.Count;
        for (int i = 0; i < membersCount; i++) {
          IElement member = members[i];
          if (member != null) {
            if (isDefaultNamespace && IsInDefaultNamespace(member)) {
              result.Add(member);
            } else {
              INamespaceElement memberNamespace = member.ParentNamespace;
              if (memberNamespace != null && LiteModelUtils.NamesMatch(memberNamespace.FullName, namespaceName, ParserServices.IsCaseSensitiveLanguage(start)))
                result.Add(member);
            }
          }
        }
        if (result.Count > 0)
          break;
      }
      return result;
    }

    /// <summary>
    /// Handles a named argument inside an attribute, such as Name = value. It finds the attribute's
    /// class, then looks up the name there and in its base types with argument filtering and
    /// method-group resolution on. Returns null at the first missing step.
    /// </summary>
    private IElementCollection FindAttributeMemberDeclaration(IElement element) {
      if (element == null) return null;
      if (!(element is IExpression)) return null;
      IExpression expr = (IExpression)element;
      if (!IsAttributeMemberAssignment(expr)) return null;
      IAttributeElement attributeElement = element.GetParent(LanguageElementType.MethodCallExpression) as IAttributeElement;
      if (attributeElement == null) return null;
      IElement attribute = FindAttributeDeclaration(attributeElement);
      if (attribute == null) return null;
      string name = LiteModelUtils.GetSignaturePart(element);
      if (name == null || name.Length == 0) return null;

      IElementCollection result = FindMembersInTheCurrentType(attribute, expr, null, name, true, true);
      if (result != null && result.Count != 0) return result;
      result = FindMembersInHierarchy(attribute, expr, null, name, true, true);
      if (result != null && result.Count != 0) return result;
      return null;
    }

    /// <summary>
    /// Convenience overload with both argument filtering and method-group resolution turned on.
    /// </summary>
    private IElementCollection FindDeclaration(IElement element, IExpressionCollection arguments) {
      return FindDeclaration(element, arguments, true, true);
    }
    /// <summary>
    /// The while (true) runs at most once and only serves to let each step break out to a shared
    /// return. The order is this/base reference, attribute type, attribute member, type reference,
    /// then the general declaration search, so earlier matches shadow later ones.
    /// </summary>
    private IElementCollection FindDeclaration(IElement element, IExpressionCollection arguments, bool filterByArguments, bool resolveMethodGroup) {
      IElementCollection result = new IElementCollection();
      if (element == null) return result;
      while (true) {
        IElement resolvedElement = FindThisOrBaseReference(element);
        if (resolvedElement != null) {
          result.Add(resolvedElement);
          break;
        }
        resolvedElement = FindAttributeDeclaration(element);
        if (resolvedElement != null) {
          result.Add(resolvedElement);
          break;
        }
        result = FindAttributeMemberDeclaration(element);
        if (result != null && result.Count != 0)
          break;

        string name = LiteModelUtils.GetSignaturePart(element);
        if (name == null || name.Length == 0) break;
        // A type-reference hit is returned directly. A miss still falls through to the general
        // search below.
        if (element is ITypeReferenceExpression) {
          IElementCollection typeReferenceResult = FindDeclarationsForTypeReference(element, name);
          if (typeReferenceResult != null && typeReferenceResult.Count > 0)
            return typeReferenceResult;
        }
        return FindDeclarations(element, element as IExpression, arguments, filterByArguments, name, resolveMethodGroup);
      }
      return result;
    }
    private IElement FindAlias(IElementReferenceExpression element) {
      if (element == null) return null;
      return FindAlias(element, LiteModelUtils.GetSignaturePart(element));
    }
    /// <summary>
    /// Temporarily reparents an expression that allows it to the given file so ReduceToCommonType
    /// sees it in file context. The finally block restores the original parent even if the
    /// reduction throws. Expressions that are not IElementModifier are reduced without reparenting.
    /// </summary>
    private IExpression ConvertExpression(ISourceFile file, IExpression expression) {
      if (expression == null) return null;
      IElement parent = expression.Parent;
      IElementModifier modifier = expression as IElementModifier;
      if (modifier != null) {
        modifier.SetParent(file);
      }
      try {
        return LiteModelUtils.ReduceToCommonType(expression) as IExpression;
      } finally {
        if (modifier != null) {
          modifier.SetParent(parent);
        }
      }
    }
    /// <summary>
    /// For a source file reached from a non-LanguageElement start, the file's root lite elements
    /// are enumerated instead of AllChildren. A null root list becomes an empty sequence.
    /// </summary>
    private IEnumerable<IElement> GetChildren(IElement element, bool isLanguageElement) {
      if (element == null) return IElementCollection.Empty;
      ISourceFile sourceFile = element as ISourceFile;
      if (sourceFile != null && !isLanguageElement) {
        IEnumerable<IElement> fileRootLiteElements = GetFileRootLiteElements(sourceFile);
        if (fileRootLiteElements == null) return IElementCollection.Empty;
        return fileRootLiteElements;
      }
      return element.AllChildren;
    }
    /// <summary>
    /// Accepts a namespace reference directly or one wrapped in a using declaration statement, and
    /// turns it into a declaration only when it is a matching alias.
    /// </summary>
    private IElement GetAliasDeclaration(IElement start, string name, bool isCaseSensitive, IElement child) {
      INamespaceReference namespaceReference = child as INamespaceReference;
      if (namespaceReference == null && child is IUsingDeclarationStatement) {
        namespaceReference = ((IUsingDeclarationStatement)child).NamespaceReference;
      }
      if (namespaceReference != null && IsMatchingAlias(namespaceReference, start, name, isCaseSensitive)) {
        return ConvertToAliasDeclaration(namespaceReference, start);
      }
      return null;
    }
    private IElement GetExternAliasDeclaration(IElement start, string name, bool isCaseSensitive, IElement child) {
      IExternAlias externAlias = child as IExternAlias;
      if (externAlias != null && LiteModelUtils.NamesMatch(externAlias, name, isCaseSensitive)) {
        return ConvertToExternAliasDeclaration(externAlias, start);
      }
      return null;
    }
    /// <summary>
    /// Walks outward from start's parent, scanning each level's children for a matching using alias
    /// or extern alias, so inner scopes shadow outer ones. Requires start to belong to at least one
    /// file.
    /// </summary>
    private IElement FindAlias(IElement start, string name) {
      if (start == null || name == null || name == string.Empty) return null;
      if (start.Files == null || start.Files.Count == 0) return null;
      IElement node = start.Parent;
      bool isCaseSensitive = IsLanguageCaseSensitive(start);
      bool sourceElement = start is LanguageElement;
      while (node != null) {
        foreach (IElement child in GetChildren(node, sourceElement)) {
          IElement aliasDeclaration = GetAliasDeclaration(start, name, isCaseSensitive, child);
          if (aliasDeclaration != null) return aliasDeclaration;
          IElement externAliasDeclaration = GetExternAliasDeclaration(start, name, isCaseSensitive, child);
          if (externAliasDeclaration != null) return externAliasDeclaration;
        }
        IElement parent = node.Parent;
        // When stepping from a non-file node straight up to the project, the walk jumps to start's
        // first file so the file-level usings are still scanned before the project is reached.
        if (parent is IProjectElement && !(node is ISourceFile)) {
          node = start.FirstFile;
        } else {
          node = parent;
        }
      }
      return null;
    }
    /// <summary>
    /// With Options.ResolveAliases on, the alias itself is returned as an AliasDeclaration carrying
    /// its name range. Otherwise the alias resolves straight to its target, by expression first and
    /// then by full name, with generic activation. Example: for using L = List&lt;int&gt;, the
    /// option off yields List&lt;int&gt; activated with int.
    /// </summary>
    private IElement ConvertToAliasDeclaration(INamespaceReference reference, IElement start) {
      if (reference == null || reference.NameExpression == null || reference.Expression == null || start == null) return null;
      if (Options.ResolveAliases) {
        return new AliasDeclaration(reference.NameExpression.Name, reference.Expression) { NameRange = (SourceRange)reference.NameExpression.FirstNameRange };
      } else {
        IElement result = ResolveExpression(reference.Expression);
        if (result == null) {
          result = FindElementByFullName(start, reference.Expression.Name);
        }
        if (result != null) {
          result = GenericElementActivator.ActivateGenericElementIfNeeded(result, reference.Expression);
        }
        return result;
      }
    }

    /// <summary>
    /// Returns null when the alias or its project is missing. Otherwise it asks the project for
    /// every assembly registered under the alias name.
    /// </summary>
    private IElementCollection FindAssembliesByAlias(IExternAlias alias) {
      if (alias == null) return null;
      IProjectElement project = GetProject(alias);
      if (project == null) return null;
      return project.FindAllAssembliesByAlias(alias.Name);
    }
    /// <summary>
    /// An extern alias becomes a declaration only when its name is non-empty and the project maps
    /// that name to at least one assembly.
    /// </summary>
    private IElement ConvertToExternAliasDeclaration(IExternAlias alias, IElement start) {
      if (alias == null || string.IsNullOrEmpty(alias.Name)) return null;
      IElementCollection assemblies = FindAssembliesByAlias(alias);
      if (assemblies == null || assemblies.Count == 0) return null;
      return new ExternAliasDeclaration(alias.Name, assemblies) { NameRange = (SourceRange)alias.FirstNameRange };
    }
    /// <summary>
    /// Using aliases are file-scoped, so the alias must sit in the same file as start, compared by
    /// file name. It must also have a target expression with a non-empty name range.
    /// </summary>
    private bool IsMatchingAlias(INamespaceReference alias, IElement start, string name, bool isCaseSensitive) {
      if (alias == null || !alias.IsAlias || alias.NameExpression == null || string.IsNullOrEmpty(name)) return false;
      if ((alias.FirstFile == null) || (start.FirstFile == null) ||
        alias.FirstFile.Name != start.FirstFile.Name) return false;
      if (!LiteModelUtils.NamesMatch(alias.NameExpression.Name, name, isCaseSensitive)) return false;
      IExpression value = alias.Expression;
      if (value == null || value.FirstNameRange.IsEmpty) return false;
      return true;
    }
    /// <summary>
    /// File-scoped lookup that searches by location with the file language's case sensitivity.
    /// </summary>
    private IElement FindElementByFullName(ISourceFile fileNode, string fullName) {
      if (fileNode == null) return null;
      return LiteModelUtils.FindTypeOrNamespaceByLocation(fileNode, fullName, IsLanguageCaseSensitive(fileNode));
    }
    /// <summary>
    /// Searches the assemblies in GetAllAssemblies order. The first assembly that knows the full
    /// name wins.
    /// </summary>
    private IElement FindElementByFullNameInAllAssemblies(string fullName, bool isCaseSensitive) {
      AssemblyReferenceCollection assemblies = GetAllAssemblies();
      if (assemblies == null || assemblies.Count == 0) return null;
      IElement result = null;
      int assemblyCount = assemblies.Count;
      for (int i = 0; i < assemblyCount; i++) {
        AssemblyReference assembly = assemblies[i];
        if (assembly != null) {
          result = assembly.FindElementByFullName(fullName, true, isCaseSensitive);
          if (result != null) return result;
        }
      }
      return result;
    }
    /// <summary>
    /// Tries each assembly path in the file's assembly list in list order and returns the first
    /// element found.
    /// </summary>
    private IElement FindElementByFullNameInsideUsedAssemblies(IProjectElement project, ISourceFile file, string fullName) {
      if (file == null || fullName == null) return null;
      IElement assemblyElement = null;
      SortedList assemblies = file.AssemblyList;
      foreach (string assemblyPath in assemblies.Values) {
        assemblyElement = FindElementByFullNameInsideAssembly(project, assemblyPath, fullName);
        if (assemblyElement != null) return assemblyElement;
      }
      return null;
    }
    private IElement FindElementByFullNameInsideAssembly(IProjectElement project, string assemblyPath, string fullName) {
      if (assemblyPath == null || assemblyPath.Length == 0 || fullName == null || fullName.Length == 0) return null;
      AssemblyReference assembly = GetAssembly(assemblyPath);
      IElement result = assembly.FindElementByFullName(fullName, true, project.IsCaseSensitiveLanguage);
      if (result != null) return result;
      return null;
    }
    private IElement FindElementByFullName(IElement start, string fullName) {
      if (start == null || string.IsNullOrEmpty(fullName)) return null;
      return FindElementByFullName(start, fullName, IsLanguageCaseSensitive(start));
    }
    private IElement FindElementByFullName(IElement start, string fullName, bool isCaseSensitive) {
      if (start == null) return null;
      return FindElementByFullName(start, fullName, isCaseSensitive, GetProject(start));
    }
    /// <summary>
    /// Without a project, it searches from the element's first file if it has one. Otherwise it
    /// searches its assembly model and then every known assembly. With a project, the project-level
    /// overload does the search.
    /// </summary>
    private IElement FindElementByFullName(IElement start, string fullName, bool isCaseSensitive, IProjectElement lProjectElement) {
      if (start == null) return null;
      IElement result = null;
      if (lProjectElement == null) {
        ISourceFile lFile = null;
        if (start.Files != null && start.Files.Count > 0)
          lFile = start.Files[0];
        if (lFile != null) {
          result = this.FindElementByFullName(lFile, fullName);
        } else {
          IAssemblyModel model = start.AssemblyModel;
          if (model != null) result = model.FindElementByFullName(fullName, isCaseSensitive);
          if (result == null) {
            result = FindElementByFullNameInAllAssemblies(fullName, isCaseSensitive);
          }
        }
        if (result != null) return result;
      } else {
        result = this.FindElementByFullName(lProjectElement, fullName, isCaseSensitive);
        if (result != null) return result;
      }
      return null;
    }

    /// <summary>
    /// Maps a constraint to the type it guarantees. new() and class give System.Object, and struct
    /// gives System.ValueType. Any other constraint is taken as a named one and resolved through
    /// its type reference.
    /// </summary>
    private IElement ResolveConstraint(IElement start, ITypeParameterConstraint constraint) {
      if (start == null || constraint == null)
        return null;
      if (constraint is INewTypeParameterConstraint) {
        return ResolveSystemObject(start);
      } else if (constraint is IClassTypeParameterConstraint) {
        return ResolveSystemObject(start);
      } else if (constraint is IStructTypeParameterConstraint) {
        return ResolveSystemValueType(start);
      } else {
        INamedTypeParameterConstraint namedConstraint = (INamedTypeParameterConstraint)constraint;
        return ResolveType(namedConstraint.TypeReference);
      }
    }
    /// <summary>
    /// Maps a type parameter of an override to the parameter at the same position on the overridden
    /// member. Example: an override M&lt;U&gt; of a base M&lt;T&gt; maps U to T. Returns null when
    /// either member is not generic or the parameter counts differ.
    /// </summary>
    private ITypeParameter GetTypeParameterFromBaseMember(IMemberElement member, ITypeParameter typeParameter) {
      if (member == null || typeParameter == null)
        return null;
      IMemberElement baseMember = GetBaseMember(member);
      if (baseMember == null)
        return null;
      IGenericElement genericMember = member as IGenericElement;
      IGenericElement genericBaseMember = baseMember as IGenericElement;
      if (genericMember == null || genericBaseMember == null)
        return null;
      ITypeParameterCollection typeParams = genericMember.TypeParameters;
      ITypeParameterCollection baseTypeParams = genericBaseMember.TypeParameters;
      if (typeParams == null || baseTypeParams == null || typeParams.Count != baseTypeParams.Count)
        return null;
      for (int i = 0; i < typeParams.Count; i++) {
        if (typeParams[i] == typeParameter)
          return baseTypeParams[i];
      }
      return null;
    }
    /// <summary>
    /// For an override, the base member's type parameter is used, so constraints written on the
    /// overridden method apply. The parameter is then turned into a synthetic type.
    /// </summary>
    private IElement FindTypeForTypeParameter(IElement start, string name) {
      if (start == null || name == null || name.Length == 0) return null;
      ITypeParameter typeParameter = FindTypeParameter(start, name) as ITypeParameter;
      if (typeParameter == null) return null;
      IMemberElement parentMember = typeParameter.ParentMember;
      if (parentMember != null && parentMember.IsOverride) {
        ITypeParameter baseMemberParametr = GetTypeParameterFromBaseMember(parentMember, typeParameter);
        if (baseMemberParametr != null)
          typeParameter = baseMemberParametr;
      }
      return CreateTypeParameterType(typeParameter);
    }
    private IElement CreateTypeParameterType(ITypeParameter param) {
      if (param == null) return null;
      LiteTypeElement result = null;
      ITypeParameterConstraintCollection constraints = param.Constraints;
      for (int i = constraints.Count, j = 0; j < i; j++) {
        ITypeParameterConstraint constraint = constraints[j];
        if (constraint != null) {
          if (constraint is IClassTypeParameterConstraint) {
            if (result == null) {
              result = new LiteClassElement(param.Name);
            }
          } else if (constraint is IStructTypeParameterConstraint) {
            if (result == null) {
              result = new LiteStructElement(param.Name);
            }
          } else if (constraint is INamedTypeParameterConstraint) {
            INamedTypeParameterConstraint namedConstraint = (INamedTypeParameterConstraint)constraint;
            ITypeReferenceExpression namedConstraintTypeReference = namedConstraint.TypeReference;
            // Only constraints whose type reference reduces to a lite type reference add an
            // ancestor. Others are ignored.
            LiteTypeReferenceExpression typeRef = LiteModelUtils.ReduceToCommonType(namedConstraintTypeReference) as LiteTypeReferenceExpression;
            if (typeRef != null) {
              if (result == null) {
                result = new LiteClassElement(param.Name);
              }
              // The first resolved named constraint becomes the primary ancestor, and later ones
              // are added as secondary ancestors in constraint order.
              if (result.PrimaryAncestor == null) {
                result.SetPrimaryAncestor(typeRef);
              } else {
                result.AddSecondaryAncestor(typeRef);
              }
            }
          }
        }
      }
      if (result == null) {
        result = new LiteClassElement(param.Name);
      }
      result.IsTypeParameter = true;
      result.SetParent(param.Parent);
      if (param.FirstFile != null) {
        result.AddLocation(param.FirstFile as SourceFile, param.FirstRange, param.FirstNameRange);
      }
      return result;
    }
    private IElement FindInUsingDeclaration(IElement start, IExpression expr, string name) {
      return FindInUsingDeclaration(start, expr, name, false);
    }
    /// <summary>
    /// Using-declaration resolution runs only in languages that support root members.
    /// ResolveUsingNamespace is passed through to the resolver.
    /// </summary>
    private IElement FindInUsingDeclaration(IElement start, IExpression expr, string name, bool resolveUsingNamespace) {
      if (start == null) return null;
      if (!ParserServices.SupportsRootMembers(start)) return null;
      return new UsingDeclarationResolver() { ResolveUsingNamespace = resolveUsingNamespace }.Resolve(start, expr, name);
    }
    private IElement FindInParentLevelUsingDeclaration(IElement start, IExpression expr, string name) {
      return FindInParentLevelUsingDeclaration(start, expr, name, false);
    }
    /// <summary>
    /// Tries each enclosing element from start's parent outward with one resolver instance. The
    /// nearest level that resolves the name wins.
    /// </summary>
    private IElement FindInParentLevelUsingDeclaration(IElement start, IExpression expr, string name, bool resolveUsingNamespace) {
      if (start == null) return null;
      if (!ParserServices.SupportsRootMembers(start)) return null;
      UsingDeclarationResolver resolver = new UsingDeclarationResolver();
      resolver.ResolveUsingNamespace = resolveUsingNamespace;
      for (IElement parent = start.Parent; parent != null; parent = parent.Parent) {
        IElement result = resolver.Resolve(parent, expr, name);
        if (result != null) return result;
      }
      return null;
    }
    private IElement FindInFileLevelUsingDeclaration(IElement start, IExpression expr, string name) {
      return FindInFileLevelUsingDeclaration(start, expr, name, false);
    }
    /// <summary>
    /// Resolves only against file-level using declarations, again limited to languages with root
    /// members.
    /// </summary>
    private IElement FindInFileLevelUsingDeclaration(IElement start, IExpression expr, string name, bool resolveUsingNamespace) {
      if (start == null) return null;
      if (!ParserServices.SupportsRootMembers(start)) return null;
      return new UsingDeclarationResolver() { ResolveUsingNamespace = resolveUsingNamespace }.ResolveFileLevel(start, expr, name);
    }
    /// <summary>
    /// Returns only the first of the type or namespace matches, or null when there are none.
    /// </summary>
    private IElement FindTypeOrNamespace(IElement start, string name) {
      IElementCollection result = FindTypesOrNamespaces(start, name, true);
      if (result != null && result.Count > 0) return result[0];
      return null;
    }

  }
}
