/*
 * Works out what a parsed expression or name refers to: the type an expression evaluates to, the
 * declaration a name or dotted path names, the base types of a declaration, and whether a name
 * means a type rather than a same-named member. Core types such as object, string, Boolean or
 * System.Type are looked up by full name through ResolveCoreType, which searches the project's
 * core assembly reference or else the project itself. Many Resolve overloads follow one pattern:
 * resolve the operand or type reference, then pass the result through ResolveElementType so
 * callers get a type and not a variable or member. Operator expressions first give user-defined
 * operators a chance through ResolveUnaryOperatorExpression or ResolveBinaryOperatorExpression
 * before falling back to built-in rules. IsTypeReference is the only method here that changes
 * shared state: it swaps the _ActiveProject field under a lock on the resolver and restores it
 * before returning.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using EnvDTE;

using DevExpress.SolriNex.StructuralParser.CodeAnalysis;
namespace DevExpress.SolriNex.StructuralParser {
  public partial class SourceTreeResolver : ISourceTreeResolver {
    /// <summary>
    /// Decides whether start, a reference spelled like the name of type, should be read as the type
    /// itself. It returns true at once for type reference expressions and false for locals. If type
    /// is a type, true comes when no other member in scope carries that name, or a type does. If
    /// type is not a type, its resolved type must carry the same name as the element itself.
    /// Otherwise the member accessed after start decides: the answer is true only if looking it up
    /// on type finds an element ContainsTypeAccessedElement accepts.
    /// </summary>
    public bool IsTypeReference(IElement type, IElement start) {
      // Locking on the resolver keeps two IsTypeReference calls from interleaving their save and
      // restore of _ActiveProject.
      lock (this) {
        WeakReference saveActiveProject = _ActiveProject;

        // When start is null or has no project, the active project is left unchanged for the
        // duration of the call.
        IProjectElement resolveProject = start != null ? start.Project : null;
        if (resolveProject != null)
          _ActiveProject = new WeakReference(resolveProject);

        // The finally block restores the saved active project on every exit, including the many
        // early returns below.
        try {
          if (type == null || start == null)
            return false;

          // auto-cast
          if (start is ITypeReferenceExpression)
            return true;

          if (ElementFilters.IsLocal(type))
            return false;

          // The name of type is used to look up other members with the same name that are visible
          // from start.
          string startReference = LiteModelUtils.GetSignaturePart(type);
          if (ElementFilters.IsType(type)) {
            if (HasNamespaceOrTypeReferenceSource(start))
              return true;

            // Constructors are left out because they share their type's name and would always make
            // the name look ambiguous.
            IElementCollection members = FindAllMembersExceptConstructors(start, null, startReference);
            // Nothing else in scope carries this name, so it can only mean the type.
            if (members == null || members.Count == 0)
              return true;

            // Exist the same types in scope
            IElementCollection types = ElementFilters.Type.Apply(members);
            if (types != null && types.Count > 0)
              return true;

            // Only a member whose return type is type itself keeps the question open; any other
            // same-named member means start refers to that member, not the type.
            IElement foundElement = FindMemberByReturnType(members, type);
            if (foundElement == null)
              return false;
          } else {
            // For a variable or member, its type is taken instead, and the type's name must equal
            // the element's own name for the ambiguity to exist at all.
            type = ResolveElementType(type);
            if (type == null)
              return false;

            // Name comparison follows the case rules of start's language, so a case-insensitive
            // language can match names that differ only in case.
            bool caseSensitive = LiteModelUtils.IsCaseSensitive(start);
            if (!LiteModelUtils.NamesMatch(type, startReference, caseSensitive))
              return false;
          }

          // Without an enclosing reference such as start.Member there is nothing to tell type
          // access from member access, so the answer is false.
          IReferenceExpression parentExp = GetParentReferenceExpression(start);
          if (parentExp == null)
            return false;

          string parentRef = LiteModelUtils.GetSignaturePart(parentExp);
          if (string.IsNullOrEmpty(parentRef))
            return false;

          // The member after start is looked up on type with its call arguments; the result is
          // true only if one of the found members is one that ContainsTypeAccessedElement accepts.
          IElementCollection foundMembers = FindAllMembers(type, parentExp, GetArguments(parentExp), parentRef, true, true);
          return ContainsTypeAccessedElement(foundMembers);
        } finally {
          _ActiveProject = saveActiveProject;
        }
      }
    }
    /// <summary>
    /// Finds a type by its full name in the core library seen from start's project. It returns null
    /// for a null start, a start without a ProjectElement or one whose SourceModel is null. When
    /// the source model has a core assembly reference only that assembly is searched; otherwise the
    /// whole project is searched, honouring Options.CacheElementsFromAssemblies. Name matching uses
    /// the case sensitivity of start's language.
    /// </summary>
    public ITypeElement ResolveCoreType(IElement start, string typeName) {
      if (start == null)
        return null;
      bool languageCaseSensitive = IsLanguageCaseSensitive(start);
      ProjectElement project = GetProject(start) as ProjectElement;
      if (project == null || project.SourceModel == null)
        return null;

      AssemblyReference assemblyReference = project.SourceModel.CoreAssembly;
      if (assemblyReference == null)
        return project.FindElementByFullName(typeName, true, Options.CacheElementsFromAssemblies, languageCaseSensitive) as ITypeElement;

      return assemblyReference.FindElementByFullName(typeName, true, languageCaseSensitive) as ITypeElement;
    }
    #region ResolveSystem... Methods
    /// <summary>
    /// Each of these helpers returns null when the core type cannot be found from start, for the
    /// same reasons ResolveCoreType does.
    /// </summary>
    public ITypeElement ResolveSystemObject(IElement start) {
      return ResolveCoreType(start, PrimitiveTypeUtils.GetFullTypeName(PrimitiveType.UntypedObject));
    }
    public ITypeElement ResolveSystemString(IElement start) {
      return ResolveCoreType(start, PrimitiveTypeUtils.GetFullTypeName(PrimitiveType.String));
    }
    public ITypeElement ResolveSystemArray(IElement start) {
      return ResolveCoreType(start, "System.Array");
    }
    public ITypeElement ResolveSystemValueType(IElement start) {
      return ResolveCoreType(start, "System.ValueType");
    }
    public ITypeElement ResolveSystemEnumType(IElement start) {
      return ResolveCoreType(start, "System.Enum");
    }
    public ITypeElement ResolveSystemDelegateType(IElement start) {
      return ResolveCoreType(start, "System.Delegate");
    }
    public ITypeElement ResolveSystemMultiCastDelegateType(IElement start) {
      return ResolveCoreType(start, "System.MulticastDelegate");
    }
    /// <summary>
    /// Generic types are looked up by their metadata names, where the number after the backtick is
    /// the count of type parameters, so "System.Nullable`1" is the one-parameter Nullable.
    /// </summary>
    public ITypeElement ResolveSystemNullable(IElement start) {
      return ResolveCoreType(start, "System.Nullable`1");
    }
    public ITypeElement ResolveSystemGenericIEnumerable(IElement start) {
      return ResolveCoreType(start, "System.Collections.Generic.IEnumerable`1");
    }
    #endregion
    public IElement ResolveType(ITypeReferenceExpression typeRef) {
      return ResolveExpression(typeRef);
    }
    /// <summary>
    /// Asks ResolveTypes to stop at the first match and returns that match, or null when nothing
    /// was found.
    /// </summary>
    public IElement ResolveType(IElement start, string typeName) {
      IElementCollection types = ResolveTypes(start, typeName, true);
      if (types != null && types.Count > 0)
        return types[0];

      return null;
    }
    /// <summary>
    /// Collects the declarations a type name can mean from start. It never returns null: a null
    /// start or empty name gives an empty collection. Primitive names resolve to their core type
    /// when start has a project; all other names, and every name when there is no project, go
    /// through the alias, type and namespace search.
    /// </summary>
    public IElementCollection ResolveTypes(IElement start, string typeName, bool breakOnFirstFound) {
      IElementCollection declarations = new IElementCollection();

      if (start == null || string.IsNullOrEmpty(typeName))
        return declarations;

      bool languageCaseSensitive = IsLanguageCaseSensitive(start);
      // When start is itself a type declaration carrying typeName, the result is empty, so a
      // declaration's own name is not reported as a found type.
      if (LiteModelUtils.IsTypeDeclaration(start))
        if (LiteModelUtils.NamesMatch(LiteModelUtils.GetSignaturePart(start), typeName, languageCaseSensitive))
          return declarations;

      //resolve project may be null in cpp-code
      IProjectElement resolveProject = GetProject(start);
      IElement resolvedCoreType = null;

      // The written name is turned into a full type name for start's language, so primitive types
      // can be recognised by their full name below.
      string languageID = LanguageService.GetLanguageID(start);
      string fullTypeName = LanguageService.GetFullTypeName(typeName, languageID);

      // The primitive shortcut needs a project because ResolveCoreType returns null without one.
      if (resolveProject != null) {
        if (PrimitiveTypeUtils.IsPrimitiveType(fullTypeName))
          resolvedCoreType = ResolveCoreType(start, fullTypeName);
        else {
          IElementCollection foundDeclarations = FindAliasesOrTypesOrNamespaces(start, fullTypeName, breakOnFirstFound);
          if (foundDeclarations != null)
            declarations.AddRange(foundDeclarations);
        }
      } else {
        IElementCollection foundDeclarations = FindAliasesOrTypesOrNamespaces(start, fullTypeName, breakOnFirstFound);
        if (foundDeclarations != null)
          declarations.AddRange(foundDeclarations);
      }

      // resolvedCoreType is only set in the primitive branch, so it is either the single result or
      // absent, never mixed with found declarations.
      if (resolvedCoreType != null)
        declarations.Add(resolvedCoreType);

      return declarations;
    }
    /// <summary>
    /// Resolves base type names one by one from element's scope, keeping their order. Null or empty
    /// names are skipped and names that do not resolve to an ITypeElement are dropped, so the list
    /// can be shorter than simpleNames. A null element, null or empty list gives an empty
    /// ArrayList, never null.
    /// </summary>
    public ArrayList ResolveBaseTypesList(IElement element, StringCollection simpleNames) {
      ArrayList baseTypesList = new ArrayList();

      if (element == null || simpleNames == null || simpleNames.Count == 0)
        return baseTypesList;

      // Resolve all element bases.
      for (int i = 0; i < simpleNames.Count; i++) {
        string baseName = simpleNames[i];
        if (baseName == null || baseName.Length == 0)
          continue;

        ITypeElement baseType = ResolveType(element, baseName) as ITypeElement;
        if (baseType != null)
          baseTypesList.Add(baseType);
      }

      return baseTypesList;
    }
    /// <summary>
    /// Resolves each base type reference expression in order and keeps every non-null result.
    /// Unlike the name-based overload, results are not filtered to ITypeElement. Null entries are
    /// skipped and null or empty input gives an empty list.
    /// </summary>
    public ArrayList ResolveBaseTypesList(IElement element, ITypeReferenceExpression[] bases) {
      ArrayList baseTypesList = new ArrayList();

      if (element == null || bases == null || bases.Length == 0)
        return baseTypesList;

      // Resolve all element bases.
      for (int i = bases.Length, count = 0; count < i; count++) {
        ITypeReferenceExpression baseRef = bases[count];

        if (baseRef == null)
          continue;

        IElement parentType = ResolveExpression(baseRef);

        if (parentType != null)
          baseTypesList.Add(parentType);
      }

      return baseTypesList;
    }
    /// <summary>
    /// Copies the collection into an array so the array overload does the work; a null collection
    /// gives an empty list.
    /// </summary>
    public ArrayList ResolveBaseTypesList(IElement element, ITypeReferenceExpressionCollection bases) {
      if (bases == null)
        return new ArrayList();

      ITypeReferenceExpression[] basesRef = new ITypeReferenceExpression[bases.Count];
      for (int i = 0; i < bases.Count; i++)
        basesRef[i] = bases[i];

      return ResolveBaseTypesList(element, basesRef);
    }
    /// <summary>
    /// Returns a delegate type only when the expression resolves to a method group; the group
    /// itself is never returned, only what MemberWithParametersSearcher finds for the expression's
    /// context.
    /// </summary>
    private IElement TryResolveMethodGroupType(IExpression expression) {
      if (expression == null)
        return null;
      IElement group = ResolveMethodGroup(expression);
      if (group == null)
        return null;
      return MemberWithParametersSearcher.FindDelegateInContext(this, expression);
    }
    public IElement Resolve(IElementReferenceExpression expression) {
      return Resolve(expression, true);
    }
    /// <summary>
    /// Resolves a reference expression to the type of what it names. When resolveMethodGroup is
    /// true a method group's delegate type wins before any declaration search. Otherwise, or if
    /// that fails, the qualified declaration search runs, with extension methods as a fallback.
    /// Only the first declaration found is used.
    /// </summary>
    public IElement Resolve(IElementReferenceExpression expression, bool resolveMethodGroup) {
      if (expression == null)
        return null;

      if (resolveMethodGroup) {
        IElement methodGroupType = TryResolveMethodGroupType(expression);
        if (methodGroupType != null)
          return methodGroupType;
      }

      IElementCollection declarations;
      IElement extensionThisQualifier;
      // Besides the declarations, the search reports a qualifier that could serve as the this
      // argument of an extension method.
      declarations = FindDeclarationForQualifiedExpression(expression, null, out extensionThisQualifier, resolveMethodGroup);
      // Extension methods are tried only when nothing else matched, a qualifier exists, and either
      // method groups are allowed or the language supports calls without parentheses, which lets
      // an extension method be used like a property.
      if (declarations == null || declarations.Count == 0) {
        // How about extension this?
        if (extensionThisQualifier != null) {
          // How about extension paren-less properties?
          if (resolveMethodGroup || ParserServices.SupportsParenslessCalls(expression))
            declarations = FindExtensionMethodDeclarations(expression, null, true, resolveMethodGroup);
        }
      }
      if (declarations == null || declarations.Count == 0)
        return null;

      // The first declaration decides; it is turned into its type, so a field yields its field
      // type rather than the field.
      IElement declaration = declarations[0];
      return ResolveElementType(declaration);
    }
    public ArrayList Resolve(IElement start, string fullName) {
      return Resolve(start, fullName, false);
    }
    /// <summary>
    /// Resolves a dotted name segment by segment and returns the matching declarations. Null or
    /// empty names give null. isNamespace only affects the lookup of the first segment. When the
    /// walk finds nothing, a whole-name lookup via ResolveUsingFullName is used instead.
    /// </summary>
    public ArrayList Resolve(IElement start, string fullName, bool isNamespace) {
      if (fullName == null || fullName == string.Empty)
        return null;

      // Language-specific access operators are normalised first, before the name is split on dots.
      fullName = SourceModelUtils.ReplaceAccessOperators(fullName);

      IElementCollection coll = new IElementCollection();

      string[] splitted = fullName.Split('.');

      string cur = string.Empty;
      // For "A.B.C", A is searched from start's scope, then B among the members of the
      // declarations found for A, then C among those for B; each step replaces coll with the
      // narrower result.
      for (int i = 0; i < splitted.Length; i++) {
        cur = splitted[i];
        if (i == 0)
          coll = FindDeclarations(start, start as IExpression, null, cur, isNamespace);
        else
          coll = FindDeclarationsInContext(coll, start as IExpression, null, cur);
      }

      ArrayList res = null;
      if (coll != null)
        res = new ArrayList(coll);

      // An empty or null walk result falls back to looking up the complete name at once.
      if (res == null || res.Count == 0)
        res = ResolveUsingFullName(start, fullName);

      return res;
    }
    public IMethodElement FindRealization(IMethodPrototypeElement prototype) {
      if (prototype == null)
        return null;

      return null;
    }
    /// <summary>
    /// Looks up an attribute class by the given name. An unqualified attribute is searched from its
    /// own scope; a qualified one first resolves its qualifier and then searches the name inside
    /// those declarations. Either way the result must pass GetAttributeDeclaration.
    /// </summary>
    private ITypeElement FindAttributeDeclaration(IAttributeElement attribute, string name) {
      IElementCollection declarations = null;

      // find declarations
      IExpression qualifierExp = attribute.Qualifier;
      if (qualifierExp == null) {
        declarations = FindDeclarations(attribute, null, null, name);
        if (declarations == null || declarations.Count == 0)
          return null;
      } else {
        IElementCollection qualifierDecls = FindDeclarationForExpression(qualifierExp, false);
        declarations = FindDeclarationsInContext(qualifierDecls, qualifierExp, null, name);
        if (declarations == null || declarations.Count == 0)
          return null;
      }

      // get declaration element of type System.Attribute
      return GetAttributeDeclaration(declarations);
    }
    /// <summary>
    /// Only the first declaration is checked, and it is accepted only when it is a type that
    /// derives from System.Attribute; anything else gives null.
    /// </summary>
    private ITypeElement GetAttributeDeclaration(IElementCollection coll) {
      if (coll == null || coll.Count == 0)
        return null;

      ITypeElement te = coll[0] as ITypeElement;
      if (te == null || !te.Is(this, "System.Attribute"))
        return null;

      return te; // System.Attribute is found
    }
    /// <summary>
    /// Finds the class behind an attribute usage by trying up to three names in turn: the name as
    /// written, the name with the suffix appended when absent, and the name with the suffix always
    /// appended. Each later try is skipped when it produces a name already tried. Non-attribute
    /// elements give null.
    /// </summary>
    public IElement FindAttributeDeclaration(IElement element) {
      if (element == null || !(element is IAttributeElement))
        return null;

      IAttributeElement attribute = (IAttributeElement) element;

      // find attribute declaration without changing attribute's name
      string name = FormAttributeName(attribute, AttributeSyffixAppendOptions.DoNotAppend);
      ITypeElement declarationEl = FindAttributeDeclaration(attribute, name);
      if (declarationEl != null)
        return declarationEl;

      // Attribute syffix can be omitted
      string nameWithSyffix = FormAttributeName(attribute, AttributeSyffixAppendOptions.AppendIfAbsent);
      if (nameWithSyffix != name) {
        declarationEl = FindAttributeDeclaration(attribute, nameWithSyffix);
        if (declarationEl != null)
          return declarationEl;
      }

      // if attribute name already contain a syffix then we don't need to append them
      // but if we still can't find attribute declaration we have to append them
      // because Attribute name can ommit syffix
      string tryfindAttributeWithSyffixName = FormAttributeName(attribute, AttributeSyffixAppendOptions.Always);
      if (tryfindAttributeWithSyffixName == name)
        return null; // so we've already tried to find it

      return FindAttributeDeclaration(attribute, tryfindAttributeWithSyffixName);
    }
    /// <summary>
    /// Filters with no start element, delegating to the fuller overload.
    /// </summary>
    public IElementCollection FilterMembers(IElementCollection members, IExpressionCollection arguments) {
      return FilterMembers(null, members, arguments);
    }
    /// <summary>
    /// Delegates with the final flag set to true.
    /// </summary>
    public IElementCollection FilterMembers(IElement start, IElementCollection members, IExpressionCollection arguments) {
      return FilterMembers(start, members, arguments, true);
    }
    /// <summary>
    /// Gives the type of taking an address. In languages without implicit pointers the result is a
    /// pointer type reference to the operand's type, carrying the operand's const and volatile
    /// qualifiers. With implicit pointers, value types are still wrapped in a type reference, while
    /// other types are returned as they are.
    /// </summary>
    public IElement Resolve(IAddressOfExpression expression) {
      if (expression == null)
        return null;

      IExpression variableExp = expression.Expression;
      if (variableExp == null)
        return null;

      IElement varEl = variableExp.Resolve(this);
      IElement varType = ResolveElementType(varEl);

      if (!ParserServices.SupportsImplicitPointers(expression)) {
        ITypeReferenceExpression exp = LiteModelUtils.CreateTypeReferenceExpression(varType, true, false);
        // The cast yields null when the created reference is not a
        // LitePointerTypeReferenceExpression, and SetConstVolatileProperties then does nothing.
        SetConstVolatileProperties(exp as LitePointerTypeReferenceExpression, variableExp);
        return exp;
      }

      if (DefaultValueGenerator.IsValueType(varType as ITypeElement))
        return LiteModelUtils.CreateTypeReferenceExpression(varType, true, false);

      return varType;
    }
    /// <summary>
    /// Copies const and volatile qualifiers from the addressed variable onto the pointer reference.
    /// The checks are exclusive and ordered: a variable with IsConst set gets only IsConst, even if
    /// IsVolatile is also set, and only IsConstVolatile sets both flags. Operands that are not
    /// BaseVariable declarations leave the pointer unchanged.
    /// </summary>
    private void SetConstVolatileProperties(LitePointerTypeReferenceExpression pointerExp, IExpression innerExpression) {
      if (pointerExp == null || innerExpression == null)
        return;

      // C++ somethimes can address something that is not a variable.
      BaseVariable var = GetDeclaration(innerExpression) as BaseVariable;
      if (var == null)
        return;

      if (var.IsConst) {
        pointerExp.IsConst = true;
        return;
      }

      if (var.IsVolatile) {
        pointerExp.IsVolatile = true;
        return;
      }

      if (var.IsConstVolatile) {
        pointerExp.IsConst = true;
        pointerExp.IsVolatile = true;
      }
    }
    /// <summary>
    /// True for an array type written without its element type: it is marked as having an element
    /// type but BaseType is null.
    /// </summary>
    private bool IsImplicitArrayType(ITypeReferenceExpression typeRef) {
      if (typeRef == null)
        return false;

      return typeRef.HasElementType && typeRef.BaseType == null;
    }
    /// <summary>
    /// Infers the element type of an array written without one from the best common type of its
    /// initializer values. Without an initializer, or when no common type is found, the result is
    /// null.
    /// </summary>
    private IElement ResolveImplicitArrayType(IArrayCreateExpression expression) {
      if (expression == null)
        return null;

      IArrayInitializerExpression initializer = expression.Initializer;
      if (initializer == null)
        return null;

      IExpressionCollection initializers = initializer.Initializers;

      TypeInference inference = new TypeInference();
      ITypeReferenceExpression bestCommonType = inference.InferBestCommonType(this, initializers);

      return CreateArrayTypeRef(expression, bestCommonType);
    }
    /// <summary>
    /// Builds an array type reference around baseType with one rank per dimension expression, or
    /// rank 1 when there are none; for example two dimension expressions give a two-dimensional
    /// array type. Convert.ToUInt16 throws OverflowException for counts above 65535.
    /// </summary>
    private IElement CreateArrayTypeRef(IArrayCreateExpression expression, IElement baseType) {
      if (expression == null || baseType == null)
        return null;

      ushort dimensionsCount = 1;
      IExpressionCollection dimensions = expression.Dimensions;
      if (dimensions != null && dimensions.Count > 0)
        dimensionsCount = Convert.ToUInt16(dimensions.Count);

      // Create array type reference.
      LiteTypeReferenceExpression itemRef = LiteModelUtils.CreateTypeReferenceExpression(baseType) as LiteTypeReferenceExpression;
      if (itemRef == null)
        return null;

      // The array wraps a clone, so the node passed in is not the one
      // CreateTypeReferenceExpression returned.
      itemRef = itemRef.Clone() as LiteTypeReferenceExpression;
      if (itemRef == null)
        return null;

      LiteArrayTypeReferenceExpression arrayTypeRef = new LiteArrayTypeReferenceExpression(itemRef, dimensionsCount);
      // The new reference is parented to the creation expression so later resolution of it has a
      // scope.
      if (arrayTypeRef != null)
        arrayTypeRef.SetParent(expression);

      return arrayTypeRef;
    }
    /// <summary>
    /// Gives the type of an array creation expression. A base type reference with an element type
    /// or nullable marker is handled here: implicit arrays are inferred, references without
    /// dimension expressions are returned unchanged, and otherwise an array reference with one rank
    /// per dimension is built. Any other base type goes through CreateArrayTypeRef.
    /// </summary>
    public IElement Resolve(IArrayCreateExpression expression) {
      if (expression == null)
        return null;

      IExpression baseType = expression.BaseType;
      if (baseType == null)
        return null;

      if (baseType is ITypeReferenceExpression) {
        ITypeReferenceExpression baseTypeRef = (ITypeReferenceExpression) baseType;
        if (baseTypeRef.HasElementType || baseTypeRef.IsNullable) {
          if (IsImplicitArrayType(baseTypeRef))
            return ResolveImplicitArrayType(expression);

          IExpressionCollection dimensions = expression.Dimensions;
          if (dimensions == null || dimensions.Count == 0)
            return baseTypeRef;

          ITypeReferenceExpression arrayRef = null;
          TypeReferenceExpression typeRef = baseTypeRef as TypeReferenceExpression;

          // The TypeReferenceExpression check comes first; a reference of neither class leaves
          // arrayRef null, so null is returned.
          if (baseTypeRef is TypeReferenceExpression)
            arrayRef = new TypeReferenceExpression(typeRef, dimensions.Count);
          else {
            LiteTypeReferenceExpression liteBase = baseTypeRef as LiteTypeReferenceExpression;
            if (liteBase != null)
              arrayRef = liteBase.CreateArrayReference(dimensions.Count);
          }
          return arrayRef;
        }
      }

      return CreateArrayTypeRef(expression, baseType);
    }
    /// <summary>
    /// An argument with a direction keyword has the type of the argument expression itself.
    /// </summary>
    public IElement Resolve(IArgumentDirectionExpression expression) {
      if (expression == null)
        return null;

      IExpression argExp = expression.Expression;
      if (argExp == null)
        return null;

      IElement argEl = argExp.Resolve(this);
      return ResolveElementType(argEl);
    }
    /// <summary>
    /// An assignment has the type of its left side.
    /// </summary>
    public IElement Resolve(IAssignmentExpression expression) {
      if (expression == null)
        return null;

      IExpression leftSide = expression.LeftSide;
      if (leftSide == null)
        return null;

      IElement leftEl = leftSide.Resolve(this);
      return ResolveElementType(leftEl);
    }
    /// <summary>
    /// A checked expression has the type of its inner expression.
    /// </summary>
    public IElement Resolve(ICheckedExpression expression) {
      if (expression == null)
        return null;

      IExpression checkedExp = expression.Expression;
      if (checkedExp == null)
        return null;

      IElement checkedEl = checkedExp.Resolve(this);
      return ResolveElementType(checkedEl);
    }
    /// <summary>
    /// A default value expression has the type it names.
    /// </summary>
    public IElement Resolve(IDefaultValueExpression expression) {
      if (expression == null)
        return null;

      ITypeReferenceExpression typeRef = expression.TypeReference;
      if (typeRef == null)
        return null;

      IElement varEl = typeRef.Resolve(this);
      return ResolveElementType(varEl);
    }
    public IElement Resolve(IArrayInitializerExpression expression) {
      return ResolveArrayInitializer(expression);
    }
    public IElement Resolve(IAnonymousMethodExpression expression) {
      return ResolveLambdaType(expression);
    }
    public IElement Resolve(ILambdaExpression expression) {
      return ResolveLambdaType(expression);
    }
    /// <summary>
    /// Gives the type of a conditional expression from its two branches. When one branch fails to
    /// resolve, the other branch's type is used, which may itself be null. When both resolve, a
    /// true branch that converts implicitly to the false branch gives the false branch's type, the
    /// reverse gives the true branch's type, and with no conversion either way the true branch's
    /// type is used.
    /// </summary>
    public IElement Resolve(IConditionalExpression expression) {
      if (expression == null)
        return null;

      IExpression trueExp = expression.TrueExpression;

      IElement trueEl = null;
      if (trueExp != null)
        trueEl = trueExp.Resolve(this);

      IExpression falseExp = expression.FalseExpression;

      IElement falseEl = null;
      if (falseExp != null)
        falseEl = falseExp.Resolve(this);

      if (trueEl == null)
        return ResolveElementType(falseEl);

      if (falseEl == null)
        return ResolveElementType(trueEl);

      trueEl = ResolveElementType(trueEl);
      falseEl = ResolveElementType(falseEl);

      // The type of the the ?: operator depends on the type of the expression2 and expression3 operands.
      // If both are of numeric types, normal arithmetic conversions are applied to determine the result type.
      // If both are the same type, that is the result type.
      // Otherwise implicit conversions are applied if the operands are reference types. If there is an implicit conversion
      // from one to the other, that other type is the result type. If there is no implicit conversion in either direction,
      // then the result type is the first type as it is a valid conversion.
      if (trueEl == null)
        return falseEl;

      if (falseEl == null)
        return trueEl;

      // For example, if the true branch has type A and A converts implicitly to the false branch's
      // type B, the result is B.
      if (TypeComparer.HasImplicitConversion(this, trueEl, falseEl))
          return falseEl;

      if (TypeComparer.HasImplicitConversion(this, falseEl, trueEl))
          return trueEl;

      return trueEl;
    }
    public IElement Resolve(IUncheckedExpression expression) {
      if (expression == null)
        return null;

      IExpression uncheckedExp = expression.Expression;
      if (uncheckedExp == null)
        return null;

      IElement uncheckedEl = uncheckedExp.Resolve(this);
      return ResolveElementType(uncheckedEl);
    }
    /// <summary>
    /// A user-defined operator, when found, decides the type. Otherwise an operand's resolved
    /// element is returned as is, without ResolveElementType, and only a missing operand falls back
    /// to Boolean.
    /// </summary>
    public IElement Resolve(ILogicalInversionExpression expression) {
      if (expression == null)
        return null;

      IElement operatorEl = ResolveUnaryOperatorExpression(expression);
      if (operatorEl != null)
        return operatorEl;

      IExpression operandEl = expression.Expression;
      if (operandEl == null)
        return Resolve(expression, PrimitiveType.Boolean);

      return operandEl.Resolve(this);
    }
    /// <summary>
    /// As with inversion, an operator overload wins, then the left side's resolved element, and
    /// Boolean only when the left side is missing.
    /// </summary>
    public IElement Resolve(ILogicalOperationExpression expression) {
      if (expression == null)
        return null;

      IElement operatorEl = ResolveBinaryOperatorExpression(expression);
      if (operatorEl != null)
        return operatorEl;

      IExpression leftEl = expression.LeftSide;
      if (leftEl == null)
        return Resolve(expression, PrimitiveType.Boolean);

      return leftEl.Resolve(this);
    }
    /// <summary>
    /// Relational operations are Boolean unless a user-defined operator gives another type.
    /// </summary>
    public IElement Resolve(IRelationalOperationExpression expression) {
      if (expression == null)
        return null;

      IElement operatorEl = ResolveBinaryOperatorExpression(expression);
      if (operatorEl != null)
        return operatorEl;

      return Resolve(expression, PrimitiveType.Boolean);
    }
    /// <summary>
    /// Parentheses do not change the type of the inner expression.
    /// </summary>
    public IElement Resolve(IParenthesizedExpression expression) {
      if (expression == null)
        return null;

      IExpression parened = expression.Expression;
      if (parened == null)
        return null;

      IElement parenedEl = ResolveExpression(parened);
      return ResolveElementType(parenedEl);
    }
    /// <summary>
    /// Builds one public property of an anonymous type. The name comes from the expression; the
    /// type is that of the assigned value for name = value initializers, or of the whole expression
    /// otherwise. The resolved type is stored on the wrapper so it need not be resolved again.
    /// </summary>
    private LiteMemberElement GetAnonymousTypeMember(IExpression expression) {
      if (expression == null)
        return null;

      string memberName = expression.Name;
      IElement memberType = null;

      // From "new { PropVar = true }" we want to resove the type of the "true".
      IMemberInitializerExpression init = expression as IMemberInitializerExpression;
      if (init != null) {
        IExpression value = init.Value;
        if (value != null)
          memberType = ResolveExpression(value);
      }
      else
        memberType = ResolveExpression(expression);

      LiteTypeReferenceExpression typeRef = LiteModelUtils.CreateTypeReferenceExpression(memberType) as LiteTypeReferenceExpression;
      LiteTypeReferenceExpressionWrapper typeRefWrapper = new LiteTypeReferenceExpressionWrapper(typeRef);
      typeRefWrapper.ResolvedType = memberType;

      LiteMemberElement memberEl = new LitePropertyElement(memberName, typeRefWrapper);
      memberEl.Visibility = MemberVisibility.Public;

      return memberEl;
    }
    /// <summary>
    /// The anonymous type hangs under the nearest enclosing expression, or under the initializer
    /// itself when there is none.
    /// </summary>
    private IElement GetParentForObjectInitializer(IObjectInitializerExpression init) {
      if (init == null)
        return null;

      IElement expParent = init.GetParent(LanguageElementType.Expression);
      if (expParent != null)
        return expParent;

      return init;
    }
    /// <summary>
    /// Builds an anonymous type with one property per non-null initializer, in source order, each
    /// typed by GetAnonymousTypeMember.
    /// </summary>
    private IElement ResolveAnonymousType(IObjectInitializerExpression init) {
      if (init == null)
        return null;

      LiteAnonymousTypeElement anonymousTypeEl = new LiteAnonymousTypeElement();

      IElement expParent = GetParentForObjectInitializer(init);
      anonymousTypeEl.SetParent(expParent);

      IExpressionCollection exps = init.Initializers;
      int count = exps.Count;
      for (int i = 0; i < count; i++) {
        IExpression memberExp = exps[i];

        if (memberExp == null)
          continue;

        LiteMemberElement memberEl = GetAnonymousTypeMember(memberExp);

        if (memberEl != null)
          anonymousTypeEl.AddMember(memberEl);
      }

      return anonymousTypeEl;
    }
    /// <summary>
    /// Treats a call whose source is a built-in type name as a cast to that type, but only in
    /// languages that support root members. Any other call gives null.
    /// </summary>
    private IElement ResolveMethodCallTypeCast(IMethodCallExpression expression) {
      if (expression == null)
        return null;

      IReferenceExpression sourceRef = ((IWithSource) expression).Source as IReferenceExpression;
      if (sourceRef == null)
        return null;

      // VC has member methods in global namespace
      if (!ParserServices.SupportsRootMembers(expression))
        return null;

      if (ParserServices.IsBuiltInType(sourceRef)) {
        string fullName = ParserServices.GetFullTypeName(sourceRef);
        return ResolveType(expression, fullName);
      }

      return null;
    }
    /// <summary>
    /// Gives the type of a creation expression. Without an object type, a creation with an
    /// initializer builds an anonymous type and one without gives null. In languages without
    /// implicit pointers the created type is wrapped in a pointer reference, which is marked not
    /// expandable for C++ creations other than managed or Lite elements.
    /// </summary>
    public IElement Resolve(IObjectCreationExpression expression) {
      if (expression == null)
        return null;

      IExpression typeRef = expression.ObjectType;
      if (typeRef == null) {
        IObjectInitializerExpression initer = expression.ObjectInitializer;
        if (initer != null)
          return ResolveAnonymousType(initer);

        return null;
      }

      IElement varType = ResolveExpression(typeRef);

      if (varType == null)
        return null;

      bool expandable = true;
      if (ParserServices.IsInCPlusPlus(expression) && !(expression is ManagedObjectCreationExpression) && !(expression is LiteElement))
        expandable = false;

      if (!ParserServices.SupportsImplicitPointers(expression))
        return LiteModelUtils.CreateTypeReferenceExpression(varType, true, expandable);

      return varType;
    }
    /// <summary>
    /// A type cast has the type it casts to.
    /// </summary>
    public IElement Resolve(ITypeCastExpression expression) {
      if (expression == null)
        return null;

      IExpression typeRef = expression.TypeReference;
      if (typeRef == null)
        return null;

      return ResolveExpression(typeRef);
    }
    /// <summary>
    /// A conditional type cast has the type on its right side.
    /// </summary>
    public IElement Resolve(IConditionalTypeCast expression) {
      if (expression == null)
        return null;

      IExpression typeRef = expression.RightSide;
      if (typeRef == null)
        return null;

      return ResolveExpression(typeRef);
    }
    /// <summary>
    /// A type check always has the Boolean type.
    /// </summary>
    public IElement Resolve(ITypeCheckExpression expression) {
      if (expression == null)
        return null;

      return Resolve(expression, PrimitiveType.Boolean);
    }
    /// <summary>
    /// Resolves a type reference to its declaration, trying in order: dynamic and anonymous types,
    /// an unqualified name from the resolve point, a global qualifier, an alias qualifier, a search
    /// inside the resolved qualifier, and finally a lookup by the full signature. Found generic
    /// types are activated with the expression's type arguments.
    /// </summary>
    public IElement Resolve(ITypeReferenceExpression expression) {
      if (expression == null)
        return null;

      if (expression.IsDynamic)
        return this.DynamicTypeElement;

      if(expression is IAnonymousTypeReferenceExpression)
        return ((IAnonymousTypeReferenceExpression) expression).AnonymousType;

      IElement resolvePoint = GetResolvePoint(expression);
      if(resolvePoint is IAnonymousTypeReferenceExpression)
        return ((IAnonymousTypeReferenceExpression)resolvePoint).AnonymousType;

      IExpression source = expression.Source;

      // An unqualified name first goes through ResolveType and then a general declaration search.
      if (source == null) {
        IElement declarationEl = ResolveType(resolvePoint, LiteModelUtils.GetSignaturePart(expression));

        if (declarationEl == null)
          declarationEl = FindFirstElementDeclaration(expression);

        // A result that is not a type or namespace is accepted only if it resolves through a
        // typedef; otherwise the reference has no type.
        if (!ElementFilters.IsTypeOrNamespace(declarationEl)) {
          IElement typeDefed = ResolveTypeDefField(declarationEl);
          if (typeDefed != null)
            declarationEl = typeDefed;
          else
            return null;
        }

        return GenericElementActivator.ActivateGenericElementIfNeeded(this, declarationEl, expression as IExpression);
      }

      // Check explicit qualifier types
      if (SourceModelUtils.IsGlobalReferenceExpression(source as IReferenceExpression)) {
        // A global qualifier means the name is looked up by its full name and must end up as a
        // type or namespace.
        IElement refToFoundNamespace = FindElementByFullName(resolvePoint, LiteModelUtils.GetSignaturePart(expression));
        if (refToFoundNamespace == null || !ElementFilters.IsTypeOrNamespace(refToFoundNamespace))
          return null;

        return GenericElementActivator.ActivateGenericElementIfNeeded(this, refToFoundNamespace, expression as IExpression);
      }

      IQualifiedAliasExpression sourceQual = source as IQualifiedAliasExpression;
      if (sourceQual != null) {
        // An alias qualifier answers with the first declaration found through the alias, if any.
        IElementCollection sourceDecls = FindExpressionDeclarationInAlias(sourceQual, expression);
        if (sourceDecls != null && sourceDecls.Count > 0)
          return sourceDecls[0];
      }

      // When 'Stack < int >' is processed, we should give it back to the caller without resolving.
      if (expression.HasElementType || expression.IsNullable)
        return expression;

      IElement sourceEl = ResolveExpression(source);
      if (sourceEl != null) {
        string refer = LiteModelUtils.GetSignaturePart(expression);
        // The name is searched among the members of the resolved qualifier.
        IElementCollection members = FindDeclarationsInContext(sourceEl, expression, null, refer, false, false);
        if (members != null && members.Count > 0)
          return GenericElementActivator.ActivateGenericElementIfNeeded(this, members[0], expression as IExpression);

        // When the qualifier is a namespace but member search failed, the combined full name of
        // namespace and name is tried directly.
        if (sourceEl is INamespaceElement) {
          INamespaceElement nspaceEl = (INamespaceElement) sourceEl;
          IElement hardName = FindElementByFullName(expression, GetFullName(nspaceEl.FullName, refer));
          if (hardName != null)
            return GenericElementActivator.ActivateGenericElementIfNeeded(this, hardName, expression as IExpression);
        }
      }


      // hm.. hack!
      if (QualifiedExpressionHelper.HasCleanReferences(expression)) {
        IElement found = FindElementByFullName(resolvePoint, expression.FullSignature);
        if (found != null)
          return GenericElementActivator.ActivateGenericElementIfNeeded(this, found, expression as IExpression);

        found = ResolveType(resolvePoint, expression.FullSignature);
        if (found != null) {
          found = GenericElementActivator.ActivateGenericElementIfNeeded(this, found, expression as IExpression);

          // A typedef field found this way is turned into the type it defines when
          // CreateTypeForTypeDef can build one.
          if (found is IFieldElement) {
            IElement typeDefType = CreateTypeForTypeDef(found as IFieldElement);
            if (typeDefType != null)
              return typeDefType;
          }

          return found;
        }
      }

      return null;
    }
    /// <summary>
    /// Maps a primitive kind to its full name and resolves it as a core type from start; null start
    /// gives null.
    /// </summary>
    public IElement Resolve(IElement start, PrimitiveType type) {
      if (start == null)
        return null;

      string typeName = PrimitiveTypeUtils.GetFullTypeName(type);
      return ResolveCoreType(start, typeName);
    }
    /// <summary>
    /// A literal's primitive type may be adjusted by the language's pointer rules before it is
    /// returned.
    /// </summary>
    public IElement Resolve(IPrimitiveExpression expression) {
      if (expression == null)
        return null;
      IElement res = Resolve(expression, expression.PrimitiveType);
      return ResolveLanguagePointerType(expression, res);
    }
    public IElement Resolve(IThisReferenceExpression expression) {
      if (expression == null)
        return null;

      return FindThisType(expression);
    }
    public IElement Resolve(IBaseReferenceExpression expression) {
      if (expression == null)
        return null;

      return FindBaseType(expression);
    }
    /// <summary>
    /// An indexer access has the type of the indexer declaration found for it, or null when none is
    /// found.
    /// </summary>
    public IElement Resolve(IIndexerExpression expression) {
      IElement found = FindIndexerDeclaration(expression);
      if (found != null)
        return ResolveElementType(found);

      return null;
    }
    public IElement Resolve(ITypeOfIsExpression expression) {
      if (expression == null)
        return null;

      return Resolve(expression, PrimitiveType.Boolean);
    }
    /// <summary>
    /// sizeof always has the integer type.
    /// </summary>
    public IElement Resolve(ISizeOfExpression expression) {
      if (expression == null)
        return null;

      return Resolve(expression, PrimitiveType.Integer);
    }
    /// <summary>
    /// Gives the type of a unary operation. The operand's type is replaced by a user-defined
    /// operator's type when one is found. Outside increment and decrement, a complex pointer gives
    /// its base type, and ChooseAppropriateType then picks the result; increment and decrement keep
    /// the operand type unchanged.
    /// </summary>
    public IElement Resolve(IUnaryOperatorExpression expression) {
      if (expression == null)
        return null;

      IExpression operandExp = expression.Expression;
      if (operandExp == null)
        return null;

      IElement operandEl = ResolveExpression(operandExp);
      IElement operandType = ResolveElementType(operandEl);
      IElement operatorType = ResolveUnaryOperatorExpression(expression, operandType);
      if (operatorType != null)
        operandType = operatorType;

      ITypeReferenceExpression typeRef = operandType as ITypeReferenceExpression;
      if (typeRef != null)
        if (IsComplexPointer(typeRef) && !(expression is IUnaryIncrementExpression) && !(expression is IUnaryDecrementExpression))
          operandType = ResolveType(typeRef.BaseType);

      if (expression is IUnaryIncrementExpression || expression is IUnaryDecrementExpression)
        return operandType;

      return ChooseAppropriateType(expression, operandType);
    }
    /// <summary>
    /// The binary operator's type may be adjusted by the language's pointer rules.
    /// </summary>
    public IElement Resolve(IBinaryOperatorExpression expression) {
      if (expression == null)
        return null;

      IElement retType = ResolveBinaryOperatorExpression(expression);
      return ResolveLanguagePointerType(expression, retType);
    }
    /// <summary>
    /// typeof always has the core System.Type type.
    /// </summary>
    public IElement Resolve(ITypeOfExpression expression) {
      if (expression == null)
        return null;

      string typeName = "System.Type";
      IElement retType = ResolveCoreType(expression, typeName);
      return retType;
    }
  }
}
