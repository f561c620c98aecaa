/*
 * Resolves identifiers and member accesses to their declarations inside the source tree, and finds
 * prototype declarations of members within files and namespaces. Qualified expressions go through
 * FindDeclarationForQualifiedExpression into FindQualifiedExpressionDeclaration, which resolves
 * the qualifier to a type, namespace or array type and passes it to FindDeclarationsInContext.
 * That method searches namespaces, the type itself, its base hierarchy and System.Object, in that
 * order. FindDeclarations, FindQualifiedExpressionDeclaration and ResolveImplicitElementType take
 * a lock on the resolver, because they share state: _DeclarationsCache, _ActiveProject and
 * _ImplicitElements. The prototype helpers collect same-signature members and keep only struct
 * declarations and extern members.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using DevExpress.SolriNex.StructuralParser;
using DevExpress.SolriNex.StructuralParser.Reflection;
using DevExpress.ZenmeRix.Reflection;

namespace DevExpress.SolriNex.StructuralParser {
    public partial class SourceTreeResolver : ISourceTreeResolver {
        /// <summary>
        /// Looks up declarations for name as seen from start, under the resolver lock; the lock is
        /// re-entrant, so nested lookups on the same thread do not deadlock. With an expression,
        /// the direct search result is returned if it is non-empty, and otherwise a late-binding
        /// local may be created. Without an expression, results are memoized per start and name in
        /// _DeclarationsCache when that cache exists.
        /// </summary>
        private IElementCollection FindDeclarations(IElement start, IExpression expr,
            IExpressionCollection arguments, string name, bool isNamespace, bool filterByArgumens, bool resolveMethodGroup) {

            lock (this) {
                if (expr != null) {
                    // The expression path never reads or writes _DeclarationsCache, so each of
                    // these lookups is searched afresh.
                    IElementCollection declarations = SearchForDeclarations(start, expr, arguments, name,
                        isNamespace, filterByArgumens,resolveMethodGroup);
                    if (declarations != null && declarations.Count != 0)
                        return declarations;

                    // Implicit variables are only created when the options allow it and
                    // IsExplicitOptionOff reports true for start; otherwise an empty search simply
                    // yields null.
                    if (!Options.CanCreateLateBindingVariableDeclaration)
                        return null;
                    if (!SourceModelUtils.IsExplicitOptionOff(start))
                        return null;

                    // Only a bare element reference can become an implicit variable; a qualified
                    // name such as a.b with a non-null Qualifier is never declared this way.
                    IElementReferenceExpression elementReference = expr as IElementReferenceExpression;
                    if (elementReference == null)
                        return null;
                    IHasQualifier qualified = elementReference as IHasQualifier;
                    if (qualified != null && qualified.Qualifier != null)
                        return null;

                    // The implicit variable is typed as System.Object, resolved relative to start,
                    // and gets the referenced name.
                    LiteTypeReferenceExpression objectType =
                        LiteModelUtils.CreateTypeReferenceExpression(ResolveSystemObject(start)) as LiteTypeReferenceExpression;
                    LiteVariableDeclarationStatement variable = new LiteVariableDeclarationStatement(elementReference.Name, objectType);
                    // Without an enclosing method, property or event there is nowhere to attach
                    // the variable, so the lookup fails with null.
                    IElement parent = expr.ParentMethodOrPropertyOrEvent;
                    if (parent == null)
                        return null;
                    variable.SetParent(parent);
                    // The variable gets a zero-length range at the start of the enclosing member,
                    // so it counts as declared before any use within that member.
                    TextPoint parentStart = parent.FirstRange.Start;
                    TextRange range = new TextRange(parentStart, parentStart);
                    variable.AddLocation(parent.FirstFile as SourceFile, range, range);
                    // Registering the variable in the local cache lets later lookups of the same
                    // name in this scope find it rather than create a second variable.
                    LocalDeclarationCache localCache = GetLocalDeclarationCache(start);
                    if (localCache != null)
                        localCache.AddLocal(variable);
                    return new IElementCollection(variable);
                }

                if (_DeclarationsCache != null) {
                    IProjectElement project = GetProject(start);
                    // A missing project is treated as case-sensitive; the cache takes an
                    // ignore-case flag, hence the negation. For example, a case-insensitive
                    // project passes true.
                    bool caseSensitive = (project == null) || (project.IsCaseSensitive(start));
                    IElementCollection cachedDeclarations;
                    if (_DeclarationsCache.GetDeclarations(start, name, !caseSensitive, out cachedDeclarations))
                        return cachedDeclarations;

                    // On a cache miss the search result is stored even when it is null or empty,
                    // so repeated misses for the same start and name are answered from the cache.
                    cachedDeclarations = SearchForDeclarations(start, expr, arguments, name,
                        isNamespace, filterByArgumens,resolveMethodGroup);
                    _DeclarationsCache.PutDeclarations(start, name, cachedDeclarations);
                    return cachedDeclarations;
                }

                return SearchForDeclarations(start, expr, arguments, name,
                    isNamespace, filterByArgumens,resolveMethodGroup);
            }
        }

        /// <summary>
        /// Unwraps a type reference to the type that matters for member lookup. Elements that are
        /// not type references come back unchanged. A reference with an element type resolves that
        /// element type, and a nullable reference resolves through ResolveNullable. A null input
        /// gives null.
        /// </summary>
        private IElement ResolveTypeReferenceElementType(IElement type) {
            if (type == null)
                return null;

            ITypeReferenceExpression reference = type as ITypeReferenceExpression;
            if (reference == null)
                return type;

            if (reference.HasElementType) {
                ITypeReferenceExpression element = reference.GetElementType();
                return ResolveElementType(element);
            }
            if (reference.IsNullable)
                return ResolveNullable(reference);

            return type;
        }

        /// <summary>
        /// Decides whether name denotes a constructor call. This applies only in Visual Basic, and
        /// only when name equals "new" in any case. If the expression's own name is the bracketed
        /// form, for example "[New]" for name "New", it is an escaped identifier and not a
        /// constructor.
        /// </summary>
        private bool IsConstructorReference(IExpression expression, string name) {
            if (name == null || name.Length == 0)
                return false;

            if (!ParserServices.IsInVisualBasic(expression))
                return false;
            string keywordIdName = GetKeywordIdName(name);
            string expressionName = GetExpressionName(expression);
            // The comparison ignores case, so "[NEW]" and "[new]" both count as the escaped form.
            if (String.Compare(expressionName, keywordIdName, true) == 0)
                return false;

            return (String.Compare(name, "new", true) == 0);
        }

        /// <summary>
        /// Normalizes a null expression or a null or empty name to String.Empty, so the comparison
        /// in IsConstructorReference never sees null.
        /// </summary>
        private string GetExpressionName(IExpression expression) {
            if (expression == null || String.IsNullOrEmpty(expression.Name))
                return String.Empty;
            return expression.Name;
        }

        /// <summary>
        /// Wraps the name in square brackets, for example "New" becomes "[New]", to build the
        /// escaped-identifier spelling.
        /// </summary>
        private string GetKeywordIdName(string name) {
            return String.Format("[{0}]", name);
        }

        /// <summary>
        /// Convenience overload that filters by arguments and resolves method groups.
        /// </summary>
        private IElementCollection FindDeclarationsInContext(IElement context, IExpression expr, IExpressionCollection arguments,
            string name) {

            return FindDeclarationsInContext(context, expr, arguments, name, true, true);
        }

        /// <summary>
        /// Finds members named name within one context element. A namespace context is searched for
        /// a nested type or namespace, then by composed full name, then for module members, then
        /// for namespace globals. A dynamic context yields the shared dynamic type. Any other
        /// context is resolved to its type and searched, with constructor handling first. A null
        /// context returns an empty collection.
        /// </summary>
        private IElementCollection FindDeclarationsInContext(IElement context, IExpression expr, 
            IExpressionCollection arguments, string name, 
            bool filterByArguments, bool resolveMethodGroup) {

            IElementCollection declarations = new IElementCollection();
            if (context == null)
                return declarations;

            // The context is completed before its children are inspected, so lazily built elements
            // have their members available.
            CompleteElementIfNeeded(context);
            if (context is INamespaceElement) {
                INamespaceElement namespaceElement = (INamespaceElement)context;
                // Case sensitivity comes from the language of expr, not from the namespace.
                bool caseSensitive = IsLanguageCaseSensitive(expr);
                IElement founded = LiteModelUtils.FindTypeOrNamespace(namespaceElement, name, false, caseSensitive);
                if (founded != null) {
                    CompleteElementIfNeeded(founded);
                    // A generic type found by name is activated against expr, so its type
                    // arguments come from the reference.
                    founded = GenericElementActivator.ActivateGenericElementIfNeeded(this, founded, expr);
                    declarations.Add(founded);
                    return declarations;
                }

                // The full name is built from the namespace's full name and name. When an
                // expression exists, the lookup is also limited by its project.
                if (expr != null)
					founded = FindElementByFullName(context, GetFullName(new string[] { context.FullName, name }), IsLanguageCaseSensitive(expr), expr.Project);
                else 
					founded = FindElementByFullName(context, GetFullName(new string[] { context.FullName, name }), IsLanguageCaseSensitive(expr));

                if (founded != null) {
                    declarations.Add(founded);
                    return declarations;
                }

                // Module members count as found even when the collection is empty, because only
                // null falls through to the globals search.
                IElementCollection globals = FindModuleMembers(context, name, caseSensitive);
                if (globals != null) {
                    declarations.AddRange(globals);
                    return declarations;
                }

                // This replaces the empty collection, so a null from FindNamespaceGlobals is
                // returned as null for namespace contexts.
                declarations = FindNamespaceGlobals(namespaceElement.Children, name);
                if (declarations != null)
                    CompleteElementsIfNeeded((IElement[])(declarations.ToArray(typeof(IElement))));
                return declarations;
            }

            if (context is IDynamicTypeElement) {
                // Any member access on a dynamic context resolves to the single shared dynamic
                // type element, whatever the name.
                declarations.Add(DynamicTypeElement);
                return declarations;
            }

            IElement contextType = ResolveElementType(context);
            if (contextType == null)
                return declarations;
            // Arrays, pointers and nullable references are unwrapped here, so lookups run against
            // the underlying type.
            contextType = ResolveTypeReferenceElementType(contextType);

            // For a Visual Basic New reference, constructors replace the normal member search.
            if ((expr is IReferenceExpression) && IsConstructorReference(expr, name)) {
                IExpressionCollection ctorArguments = null;
                IMethodReferenceExpression methodReference = expr as IMethodReferenceExpression;
                if (methodReference != null)
                    ctorArguments = GetArguments(methodReference);

                IElementCollection ctors = LiteModelUtils.GetConstructorsFromType(this, contextType);
                // The parameterless shortcut applies only when the call has no arguments and the
                // type declares no constructors. It then returns the implicit default constructor.
                if (ctorArguments == null || ctorArguments.Count == 0) {
                    if ((ctors == null) || (ctors.Count == 0)) {
                        IElement defaultCtor = LiteModelUtils.GetDefaultConstructor(this, contextType);
                        if (defaultCtor != null)
                            return new IElementCollection(defaultCtor);
                    }
                }

                // Filtering uses the arguments parameter; ctorArguments only decides whether the
                // default-constructor shortcut above applies.
                return FilterMembers(expr, ctors, arguments);
            }

            // Members declared directly on the type take priority over inherited ones, so a hiding
            // member wins over the base member.
            IElementCollection result = FindMembersInTheCurrentType(contextType, expr, arguments, name,
                filterByArguments, resolveMethodGroup);
            if (result != null && result.Count != 0)
                return result;

            IElementCollection hierarchyMembers = FindMembersInHierarchy(contextType, expr, arguments, name,
                filterByArguments, resolveMethodGroup);
            if (hierarchyMembers != null && hierarchyMembers.Count != 0)
                return hierarchyMembers;

            // Interfaces do not list System.Object in their hierarchy, so its members, such as
            // ToString, are searched explicitly for interface-typed receivers.
            if (contextType is IInterfaceElement) {
                ITypeElement objectElement = ResolveSystemObject(expr);
                declarations = FindMembersInTheCurrentType(objectElement, expr, arguments, name,
                    filterByArguments, resolveMethodGroup);
                if (declarations != null && declarations.Count != 0)
                    return declarations;
            }

            // Here declarations is either the empty collection from the start or the empty result
            // of the interface search, so this condition holds whenever control reaches this
            // point.
            if (declarations == null || declarations.Count == 0) {
                // As a last resort the name is looked up as a My.Forms-style property of the
                // context type.
                declarations = MyFormsResolver.ResolveMyFormsProperty(this, contextType, name);
                if (declarations != null && declarations.Count != 0)
                    return declarations;
            }

            if (declarations != null)
                CompleteElementsIfNeeded((IElement[])(declarations.ToArray(typeof(IElement))));
            return declarations;
        }
     
        /// <summary>
        /// Convenience overload over several contexts that filters by arguments and resolves method
        /// groups.
        /// </summary>
        private IElementCollection FindDeclarationsInContext(IElementCollection contexts, IExpression expr,
          IExpressionCollection arguments, string name) {

            return FindDeclarationsInContext(contexts, expr,
                 arguments, name, true, true);
        }

        /// <summary>
        /// Runs the single-context search on each context and joins the results in context order,
        /// without removing duplicates. An empty name or no contexts gives an empty collection,
        /// never null.
        /// </summary>
        private IElementCollection FindDeclarationsInContext(IElementCollection contexts, IExpression expr,
            IExpressionCollection arguments, string name, 
            bool filterByArguments, bool resolveMethodGroup) {

            IElementCollection declarations = new IElementCollection();
            if ((name == String.Empty) || (contexts == null) || (contexts.Count == 0))
                return declarations;

            for (int i = 0; i < contexts.Count; i++) {
                IElementCollection foundDeclarations = FindDeclarationsInContext(contexts[i], expr, arguments, name,
                    filterByArguments, resolveMethodGroup);
                if (foundDeclarations != null)
                    declarations.AddRange(foundDeclarations);
            }
            return declarations;
        }

        /// <summary>
        /// True when the expression sits directly in an alias import or a namespace reference,
        /// where it names a namespace or type rather than a value.
        /// </summary>
        private bool IsAliasImport(IExpression expression) {
            if (expression == null)
                return false;
            IElement parent = expression.Parent;
            if (parent == null)
                return false;
            return (parent.ElementType == LanguageElementType.AliasImport) || (parent is INamespaceReference);
        }

        /// <summary>
        /// Returns the System.Array type for an array type reference such as int[], and null for
        /// anything else.
        /// </summary>
        private IElement ResolveSystemArrayType(IExpression expression) {
            if (!(expression is ITypeReferenceExpression))
                return null;
            ITypeReferenceExpression reference = (ITypeReferenceExpression)expression;
            if (!reference.IsArrayType)
                return null;
            return ResolveSystemArray(reference);
        }

        /// <summary>
        /// Builds an array type over source with the rank of the reference. For example, a rank-2
        /// reference over int gives a two-dimensional int array type.
        /// </summary>
        private IElement ResolveArrayTypeElement(ITypeElement source, IExpression expression) {
            if (source == null)
                return null;
            if (!(expression is ITypeReferenceExpression))
                return null;
            ITypeReferenceExpression reference = (ITypeReferenceExpression)expression;
            if (!reference.IsArrayType)
                return null;
            return LiteModelUtils.CreateArrayType(source, reference.Rank);
        }

        /// <summary>
        /// True for type references of any kind other than None and Array; their members are looked
        /// up on the element type.
        /// </summary>
        private bool IsComplexPointer(IElement element) {
            if (element == null || !(element is ITypeReferenceExpression))
                return false;
            ITypeReferenceExpression reference = (ITypeReferenceExpression)element;
            return (reference.TypeReferenceType != TypeReferenceType.None) && 
                (reference.TypeReferenceType != TypeReferenceType.Array);
        }

        /// <summary>
        /// True only for type references whose kind is Array.
        /// </summary>
        private bool IsArray(IElement element) {
            if (element == null || !(element is ITypeReferenceExpression))
                return false;
            ITypeReferenceExpression reference = (ITypeReferenceExpression)element;
            return (reference.TypeReferenceType == TypeReferenceType.Array);
        }
        
        /// <summary>
        /// True only for type references marked nullable; other elements give false.
        /// </summary>
        private bool IsNullable(IElement element) {
            if (element == null || !(element is ITypeReferenceExpression))
                return false;
            ITypeReferenceExpression reference = (ITypeReferenceExpression)element;
            return reference.IsNullable;
        }

        /// <summary>
        /// Resolves the qualifier part of an expression, passing null through without resolving.
        /// </summary>
        private IElement ResolveSource(IExpression source) {
            if (source == null)
                return null;
            return ResolveExpression(source);
        }

        /// <summary>
        /// Resolves the member named after an alias qualifier. A global alias looks the name up as
        /// a full name. An extern alias searches each referenced assembly: the first match that is
        /// not a namespace is returned at once, and matching namespaces are merged into one alias
        /// namespace element. An unknown alias or one without references gives null.
        /// </summary>
        private IElementCollection FindExpressionDeclarationInAlias(IQualifiedAliasExpression alias, IExpression expression) {
            if (alias == null || expression == null)
                return null;

            IElement resultElement = null;
            IElementCollection result = null;

            // The signature part of the expression serves as the full name to search for under the
            // alias.
            string memberName = LiteModelUtils.GetSignaturePart(expression);
            if (alias.IsGlobal) {
                resultElement = FindElementByFullName(expression, memberName);
                if (resultElement == null)
                    return null;
                resultElement = GenericElementActivator.ActivateGenericElementIfNeeded(this, resultElement, expression);
                result = new IElementCollection();
                result.Add(resultElement);
                return result;
            }

            ExternAliasDeclaration aliasDeclaration = FindAlias(expression, alias.Name) as ExternAliasDeclaration;
            if (aliasDeclaration == null)
                return null;
            IElementCollection references = aliasDeclaration.References;
            if (references == null || references.Count == 0)
                return null;
            // The merged namespace element is created up front, so even when no assembly matches,
            // the result holds this empty alias namespace.
            LiteAliasNamespaceElement member = new LiteAliasNamespaceElement(alias.Name);
            foreach (IElement syncReference in references) {
                AssemblyReference reference = syncReference as AssemblyReference;
                if (reference == null)
                    continue;
                // Case sensitivity depends only on the expression's language, so it is the same
                // for every reference.
                bool caseSensitive = IsLanguageCaseSensitive(expression);
                resultElement = reference.FindElementByFullName(memberName, true, caseSensitive);
                if (resultElement != null) {
                    resultElement = GenericElementActivator.ActivateGenericElementIfNeeded(this, resultElement, expression);
                    if (resultElement is INamespaceElement) {
                        member.AddNamespace((INamespaceElement)resultElement);
                    } else {
                        result = new IElementCollection();
                        result.Add(resultElement);
                        return result;
                    }
                }
            }
            result = new IElementCollection();
            result.Add(member);
            return result;
        }

        /// <summary>
        /// Detects an element inside the synthetic method that an ASP file is wrapped in. That
        /// method is named "fictivemethod" (compared without case), and its FirstRange compares
        /// equal to the file's FirstRange, meaning it spans the whole file.
        /// </summary>
        private bool InAspFictiveMethod(IElement element) {
            if (element == null)
                return false;
            SourceFile file = element.FirstFile as SourceFile;
            if (file == null || !file.IsAspFile)
                return false;
            IMethodElement parentMethod = element.ParentMethod;
            if (parentMethod == null || String.Compare(parentMethod.Name, "fictivemethod", true) != 0)
                return false;
            return (parentMethod.FirstRange == file.FirstRange);
        }

        /// <summary>
        /// Resolves a member access such as a.b by resolving its source and then searching that
        /// source for the simple name. The resolved source element is returned in sourceType. The
        /// active project is switched to the expression's project during the search and restored in
        /// the finally block, including on every early return. Expressions without a source part
        /// give an empty collection.
        /// </summary>
        private IElementCollection FindQualifiedExpressionDeclaration(IExpression expression,
            IExpressionCollection arguments, out IElement sourceType, 
            bool filterByArguments, bool resolveMethodGroup) {

            lock (this) {
                IElementCollection collection = new IElementCollection();
                sourceType = null;
                if (expression == null)
                    return collection;

                // _ActiveProject is shared resolver state, so it is saved here and changed only
                // while the resolver lock is held.
                WeakReference oldProject = _ActiveProject;
                IProjectElement project = expression.Project;
                if (project != null)
                    _ActiveProject = new WeakReference(project);

                try {
                    if (expression is IWithSource) { 
                        IExpression source = ((IWithSource)expression).Source;
                        // A missing source means an unqualified name, which is resolved by
                        // ordinary scope lookup.
                        if (source == null)
                            return FindDeclaration(expression, arguments, filterByArguments, resolveMethodGroup);
                        // In ASP pages, this-qualified names inside the synthetic wrapper method
                        // are resolved by scope, because that method has no real enclosing type to
                        // search.
                        if ((source is IThisReferenceExpression) && InAspFictiveMethod(expression))
                            return FindDeclaration(expression, arguments, filterByArguments, resolveMethodGroup);

                        IQualifiedAliasExpression alias = source as IQualifiedAliasExpression;
                        if (alias != null) {
                            // An alias result is used only when non-empty; otherwise resolution
                            // continues with the alias as an ordinary source.
                            IElementCollection aliasResult = FindExpressionDeclarationInAlias(alias, expression);
                            if (aliasResult != null && aliasResult.Count > 0)
                                return aliasResult;
                        }

                        // An explicit name qualifier overrides the source as the thing to resolve.
                        IReferenceExpression reference = expression as IReferenceExpression;
                        if (reference != null && reference.NameQualifier != null)
                            source = reference.NameQualifier;

                        //check  for explicit global ref
                        IReferenceExpression refSource = source as IReferenceExpression;
                        if (SourceModelUtils.IsGlobalReferenceExpression(refSource)) {
                            string memberName = LiteModelUtils.GetSignaturePart(expression);
                            IElement resultElement = FindElementByFullName(expression, memberName);
                            IElementCollection result = new IElementCollection();
                            if (resultElement == null)
                                return result;
                            result.Add(resultElement);
                            return result;
                        }

                        // A reference flagged as a multiplication operator is looked up by its
                        // signature part from the expression itself, rather than as a member of
                        // its source.
                        if (reference != null && reference.IsMulOperator) {
                            string memberName = LiteModelUtils.GetSignaturePart(expression);
                            return FindDeclarations(expression, expression, arguments, false, memberName, resolveMethodGroup);
                        }

                        IElement sourceElement = ResolveSource(source);
                        if (sourceElement == null)
                            return collection;

                        //Resolve with Elements Types
                        sourceType = sourceElement;
                        IElement complexSourceElement = null;

                        // For pointer-like references the member search runs on the resolved
                        // element type, so p->x looks in the pointee's type.
                        if (IsComplexPointer(sourceElement)) {
                            ITypeReferenceExpression typeReference =
                                ((ITypeReferenceExpression)sourceElement).GetElementType();
                            if (typeReference != null)
                                complexSourceElement = ResolveType(typeReference);
                        }

                        if (complexSourceElement != null)
                            collection.Add(complexSourceElement);
						else if (sourceElement is IArrayTypeElement) {//special fake class for arrays
							IElement arrayType = ResolveSystemArray(expression);
							if (arrayType != null) 
								collection.Add(arrayType);
                        } else {
                            IElement arrayType = ResolveSystemArrayType(sourceElement as IExpression);
                            if (arrayType != null)
                                collection.Add(arrayType);
                            else if (sourceElement != null) { //true class - resolve array type
                                // When the source is an ordinary element but the expression itself
                                // is an array type reference, System.Array is returned as the
                                // declaration, with no member search.
                                arrayType = ResolveSystemArrayType(expression);
                                if (arrayType != null) {
                                    collection.Add(arrayType);
                                    return collection;
                                } else
                                    collection.Add(sourceElement);
                            }
                        }
                        
                        if (collection.Count == 0)
                            return collection;

                        // The member is searched by its simple name, and full-name lookup is tried
                        // only if that finds nothing.
                        string searchName = GetSimpleName(expression);
                        IElementCollection memberDeclarations = FindDeclarationsInContext(collection,
                                                    expression, arguments, searchName, filterByArguments, resolveMethodGroup);
                        if (memberDeclarations != null && memberDeclarations.Count > 0) 
                            return memberDeclarations;

                        memberDeclarations = FindDeclarationsInContextByFullName(collection,
                                                    expression, searchName);
                        if (memberDeclarations != null && memberDeclarations.Count > 0) 
                            return memberDeclarations;

                        // A late-bound access that found nothing resolves to System.Object.
                        // memberDeclarations is never null here, because the full-name search
                        // always returns a collection.
                        if (LiteModelUtils.IsLateBindingReference(this, expression))
                            memberDeclarations.Add(ResolveSystemObject(expression));

                        return memberDeclarations;
                    }
                } finally {
                    _ActiveProject = oldProject;
                }

                return collection;
            }
        }

        /// <summary>
        /// Composes namespace full name plus name for each namespace context and collects the
        /// elements found; other contexts are skipped. Invalid input gives an empty collection.
        /// </summary>
        private IElementCollection FindDeclarationsInContextByFullName(IElementCollection contexts, IElement expression, string name) {
            IElementCollection declarations = new IElementCollection();
            if (expression == null || String.IsNullOrEmpty(name) || (contexts == null) || (contexts.Count == 0))
                return declarations;

            foreach (IElement context in contexts) {
                INamespaceElement namespaceElement = context as INamespaceElement;
                if (namespaceElement != null) {
                    IElement resultElement = FindElementByFullName(
                        expression, 
                        GetFullName(new string[] { namespaceElement.FullName, name }));
                    if (resultElement != null)
                        declarations.Add(resultElement);
                }
            }
            return declarations;
        }

        /// <summary>
        /// Overload that always filters by arguments and returns the resolved source type.
        /// </summary>
        private IElementCollection FindDeclarationForQualifiedExpression(IExpression expression, 
            IExpressionCollection arguments, 
            out IElement sourceType,
            bool resolveMethodGroup) {
            return FindDeclarationForQualifiedExpression(expression, arguments
                , out sourceType, true, resolveMethodGroup);
        }

        /// <summary>
        /// Overload that filters as requested and discards the source type.
        /// </summary>
        private IElementCollection FindDeclarationForQualifiedExpression(IExpression expression,
            IExpressionCollection arguments, bool filterByArguments, bool resolveMethodGroup) {
            IElement sourceType;
            return FindDeclarationForQualifiedExpression(expression, arguments
                , out sourceType, filterByArguments, resolveMethodGroup);
        }

        /// <summary>
        /// Resolves a qualified expression with fallbacks tried in order, stopping at the first
        /// that finds something. After the member search, the full signature is tried as a type or
        /// namespace name. Then the expression is tried as a Visual Basic event reference, and then
        /// as the backing field of an auto-implemented property. An empty collection means nothing
        /// matched.
        /// </summary>
        private IElementCollection FindDeclarationForQualifiedExpression(IExpression expression,
            IExpressionCollection arguments, 
            out IElement sourceType, bool filterByArguments, bool resolveMethodGroup) {
            IElementCollection declarations = FindQualifiedExpressionDeclaration(expression,
                arguments, out sourceType, filterByArguments, resolveMethodGroup);
            if (declarations != null && declarations.Count > 0)
                return declarations;

            declarations = new IElementCollection();
            // The full-signature lookup runs only when
            // QualifiedExpressionHelper.HasCleanReferences reports true, and keeps only types or
            // namespaces, so a member with the same full name is not accepted.
            if ((expression is IReferenceExpression) && QualifiedExpressionHelper.HasCleanReferences(expression)) {
                IReferenceExpression reference = (IReferenceExpression)expression;
                string fullName = reference.FullSignature;

                IElement newElement = FindElementByFullName(expression, fullName);
                if (newElement != null && ElementFilters.IsTypeOrNamespace(newElement))
                    declarations.Add(newElement);
            }

            // An event name is accepted only when the lookup finds exactly one element and it is
            // an event.
            if (declarations.Count == 0 && LanguageService.IsBasicEventExpression(expression)) {
                IElementCollection foundEvents = FindDeclarations(expression, expression, arguments,
                    LanguageService.GetBasicEventName(expression));
                if (foundEvents != null && foundEvents.Count == 1 && foundEvents[0] is IEventElement)
                    declarations.AddRange(foundEvents);
            }

            // A leading underscore is stripped before the lookup, for example "_Count" becomes
            // "Count". The hit is kept only if it is the single result and an auto-implemented
            // property.
            if (declarations.Count == 0 && IsBasicFieldReferenceExpression(expression)) {
                IElementCollection foundFields =
                    FindDeclarations(expression, expression, arguments, expression.Name.Substring(1));

                if (foundFields != null && foundFields.Count == 1) {
                    IPropertyElement property = foundFields[0] as IPropertyElement;
                    if ((property != null) && property.IsAutoImplemented)
                        declarations.AddRange(foundFields);
                }
            }

            return declarations;
        }

        /// <summary>
        /// True for Visual Basic expressions whose non-empty name starts with an underscore, the
        /// form used for backing fields.
        /// </summary>
        private bool IsBasicFieldReferenceExpression(IExpression expression) {
            if (expression == null)
                return false;

            if (!ParserServices.IsInVisualBasic(expression))
                return false;

            if (String.IsNullOrEmpty(expression.Name))
                return false;

            return expression.Name.StartsWith("_");
        }

        /// <summary>
        /// Looks for an indexer matching arguments on the type itself and then in its hierarchy. A
        /// null type or argument list gives null.
        /// </summary>
        private IElement FindIndexer(ITypeElement type, IExpressionCollection arguments) {
            if (type == null || arguments == null)
                return null;

            IElement foundIndexer = FindIndexerInCurrentType(type, arguments);
            if (foundIndexer != null)
                return foundIndexer;

            foundIndexer = FindIndexerInHierarchy(type, arguments);
            if (foundIndexer != null)
                return foundIndexer;

            return null;
        }

        /// <summary>
        /// Returns the first member whose resolved type is the same object as type, comparing by
        /// reference. members must be non-null, because its Count is read without a check.
        /// </summary>
        private IElement FindMemberByReturnType(IElementCollection members, IElement type) {
            if (type == null)
                return null;
            // i holds the count and j is the index; the count is read once before the loop.
            for (int i = members.Count, j = 0; j < i; j++) {
                IElement memberType = ResolveElementTypeInternal(members[j]);
                if (memberType == type)
                    return members[j];
            }
            return null;
        }

        /// <summary>
        /// Walks from the file to its project, its on-disk counterpart, the project's source model
        /// cache and that file's reference cache, and returns the cached lite elements. Any missing
        /// link along the way gives null.
        /// </summary>
        private IEnumerable<IElement> GetFileRootLiteElements(ISourceFile file) {
            if (file == null) return null;
            IProjectElement project = file.Project;
            if (project == null) return null;
            file = project.FindDiskFile(file);
            if (file == null) return null;
            ProjectSourceModelCache model = project.SourceModel as ProjectSourceModelCache;
            if (model == null || model.FileTables == null) return null;
            FileReferencesCache fileReferences = model.FileTables[file] as FileReferencesCache;
            if (fileReferences == null) return null;
            return fileReferences.LiteElements;
        }

        /// <summary>
        /// Finds prototypes of member in the cached lite elements of the file. Without a project it
        /// falls back to the file's own children. A missing disk file or cache entry gives null.
        /// </summary>
        private IMemberElement[] FindPrototypesInFile(ISourceFile file, IMemberElement member) {
            if (file == null || member == null)
                return null;
            IProjectElement project = file.Project;
            if (project == null)
                return FindPrototypes(file.Children, member);
            file = project.FindDiskFile(file);
            if (file == null)
                return null;
            ProjectSourceModelCache model = project.SourceModel as ProjectSourceModelCache;
            if (model == null || model.FileTables == null)
                return null;
            FileReferencesCache fileReferences = model.FileTables[file] as FileReferencesCache;
            if (fileReferences == null)
                return null;
            return FindPrototypes(fileReferences.LiteElements, member);
        }

        /// <summary>
        /// Collects members matching signature, first from nested file-level children and then from
        /// the direct children, appending to members.
        /// </summary>
        private void CollectPrototypeMembers(IElementCollection members, IElementCollection children, string signature) {
            CollectPrototypeMembersFromExterns(members, children, signature);
            CollectRootPrototypeMembers(members, children, signature);
        }

        /// <summary>
        /// Only children whose element type is File are searched; the matching members inside each
        /// of them are added.
        /// </summary>
        private void CollectPrototypeMembersFromExterns(IElementCollection members, IElementCollection children, string signature) {
            int file_scope = (short)LanguageElementType.File;
            ElementFilterBase externsFilter = new ElementTypeFilter((LanguageElementType)file_scope);
            IElementCollection externs = externsFilter.Apply(children);
            if (externs == null) return;
            for (int i = externs.Count, j = 0; j < i; j++) {
                IElement file = externs[j];
                IElementCollection filteredMembers = LiteModelUtils.FindElements(file.Children, signature);
                if (filteredMembers != null && filteredMembers.Count > 0)
                    members.AddRange(filteredMembers);
            }
        }

        /// <summary>
        /// Adds direct children matching signature, leaving members unchanged when there are none.
        /// </summary>
        private void CollectRootPrototypeMembers(IElementCollection members, IElementCollection children, string signature) {
            IElementCollection filteredMembers = LiteModelUtils.FindElements(children, signature);
            if (filteredMembers != null && filteredMembers.Count > 0)
                members.AddRange(filteredMembers);
        }

        /// <summary>
        /// Returns the declarations among children that can serve as prototypes for member.
        /// Candidates are matched by signature part, filtered to struct declarations or extern
        /// members, and then narrowed by FindMatchingMembers. Null means nothing was found or the
        /// input was empty.
        /// </summary>
        private IMemberElement[] FindPrototypes(IElementCollection children, IMemberElement member) {
            if (children == null || children.Count == 0 || member == null)
                return null;
            string signature = LiteModelUtils.GetSignaturePart(member);
            IElementCollection members = new IElementCollection();

            CollectPrototypeMembers(members, children, signature);            

            if (members.Count == 0)
                return null;

            // The filter runs after collection, so a signature match that is neither a struct
            // declaration nor an extern member is dropped.
            members = new PredicateElementFilter(delegate(IElement element) {
                bool result = (element.ElementType == LanguageElementType.StructDeclaration);
                return result || element.IsExternMember();
            }
                ).Apply(members);

            IElementCollection matchingMembers = FindMatchingMembers(members, member);
            if (matchingMembers == null)
                return null;
            return (IMemberElement[])matchingMembers.ToArray(typeof(IMemberElement));
        }

        /// <summary>
        /// Searches only the namespace that directly contains member.
        /// </summary>
        private IMemberElement[] FindPrototypesInCurrentNamespace(IMemberElement member) {
            if (member == null)
                return null;
            INamespaceElement parentNamespace = GetParentNamespace(member);
            if (parentNamespace == null)
                return null;
            return FindPrototypes(parentNamespace.Children, member);
        }

        /// <summary>
        /// Walks outward from the member's own namespace through each enclosing namespace and
        /// returns the first non-empty result; the innermost match wins.
        /// </summary>
        private IMemberElement[] FindPrototypesInParentNamespaces(IMemberElement member) {
            if (member == null)
                return null;
            INamespaceElement parentNamespace = GetParentNamespace(member);
            while (parentNamespace != null) {
                IMemberElement[] members = FindPrototypes(parentNamespace.Children, member);
                if (members != null && members.Length > 0)
                    return members;
                parentNamespace = GetParentNamespace(parentNamespace);
            }
            return null;
        }

        /// <summary>
        /// Without a project this searches only the member's file and may return null. With a
        /// project it searches every disk file that FilterDiskFiles selects for the member's name
        /// and merges the results. In that case the result is a possibly empty array, never null.
        /// </summary>
        private IMemberElement[] FindPrototypesInDefaultNamespace(IMemberElement member) {
            if (member == null)
                return null;
            IProjectElement project = GetProject(member);
            if (project == null)
                return FindPrototypesInFile(member.FirstFile, member);

            IElementCollection foundMembers = new IElementCollection();
            FilteredSourceFile[] candidateFiles = project.FilterDiskFiles(member.Name);
            if (candidateFiles != null && candidateFiles.Length > 0) {
                foreach (FilteredSourceFile diskFile in candidateFiles) {
                    ISourceFile efile = diskFile.File;
                    IMemberElement[] findedMembers = FindPrototypesInFile(efile, member);
                    if (findedMembers != null && findedMembers.Length > 0)
                        foundMembers.AddRange(findedMembers);
                }
            }
            return (IMemberElement[])foundMembers.ToArray(typeof(IMemberElement));
        }

        /// <summary>
        /// Carries the const or volatile qualifier of a ConstVar, VolatileVar or ConstVolatileVar
        /// declaration over to its resolved lite type. The flag is set on a clone rather than on
        /// liteElement, and the clone is given liteElement's parent. All other inputs are returned
        /// as they are.
        /// </summary>
        private IElement AddFlagsIfNeeded(IElement liteElement, IElement languageElement) {
            LiteMemberElement liteMember = liteElement as LiteMemberElement;
            Member member = languageElement as Member;
            if (liteMember == null || member == null)
                return liteElement;
            LanguageElementType type = member.ElementType;
            if (type != LanguageElementType.ConstVolatileVar && 
                type != LanguageElementType.ConstVar &&
                type != LanguageElementType.VolatileVar)
                return liteElement;

            // If the clone is not a LiteMemberElement, the unflagged element is returned.
            LiteMemberElement clone = liteMember.Clone() as LiteMemberElement;
            if (clone == null)
                return liteElement;

            switch (type) {
                case LanguageElementType.ConstVar:
                    clone.IsConst = true;
                    break;
                case LanguageElementType.VolatileVar:
                    clone.IsVolatile = true;
                    break;
                case LanguageElementType.ConstVolatileVar:
                    clone.IsConstVolatile = true;
                    break;
            }
            IElement parent = liteElement.Parent;
            if (parent != null)
                clone.SetParent(parent);

            return clone;
        }

        /// <summary>
        /// Resolves the type declared for element, trying these in order: enum parent, the
        /// reference itself when it has an element type, generic reference, explicit reference,
        /// Visual Basic untyped property as System.Object, simple type name, implicit type, untyped
        /// variable or parameter under strict-off as System.Object, and finally a typedef. Each
        /// successful path except the first two and the System.Object fallbacks adds const and
        /// volatile flags.
        /// </summary>
        private IElement ResolveElementTypeDeclaration(IElement element) {
            if (element == null)
                return null;
            // For an enum element the declaring parent is returned.
            if (element is IEnumElement)
                return element.Parent;
            ITypeReferenceExpression elementType = LiteModelUtils.GetElementType(element);
            // Array, pointer and similar references are returned unresolved, so callers get the
            // reference and can unwrap it.
            if (elementType != null && elementType.HasElementType)
                return elementType;

            IElement foundDeclaration = null;
            if (elementType != null && elementType.IsGeneric) {
                foundDeclaration = ResolveExpression(elementType);
                foundDeclaration = AddFlagsIfNeeded(foundDeclaration, element);
                return foundDeclaration;
            }

            // The resolve point is the type reference's own context, so a simple-name lookup uses
            // the scope where the type was written.
            IElement resolvePoint = element;
            if (elementType != null)
                resolvePoint = GetResolvePoint(elementType);
            if (elementType != null)
                foundDeclaration = ResolveExpression(elementType);
            if (foundDeclaration != null) {
                foundDeclaration = AddFlagsIfNeeded(foundDeclaration, element);
                return foundDeclaration;
            }
            // In Visual Basic an untyped property resolves to System.Object.
            if (elementType == null && element is IPropertyElement && ParserServices.IsInVisualBasic(element))
                return ResolveCoreType(element, "System.Object");

            string simpleName = LiteModelUtils.GetSimpleElementTypeName(element);
            foundDeclaration = ResolveType(resolvePoint, simpleName);
            if (foundDeclaration != null) {
                foundDeclaration = AddFlagsIfNeeded(foundDeclaration, element);
                return foundDeclaration;
            }

            foundDeclaration = ResolveImplicitElementType(element);
            if (foundDeclaration != null) {
                foundDeclaration = AddFlagsIfNeeded(foundDeclaration, element);
                return foundDeclaration;
            }

            // Under IsStrictOptionOff an untyped variable or parameter resolves to System.Object
            // before the typedef fallback is tried.
            if (SourceModelUtils.IsStrictOptionOff(element)) {
                if ((elementType == null)) {
                    if ((element is IBaseVariable) || (element is IParameterElement))
                        return ResolveSystemObject(element);
                }
            }
            foundDeclaration = ResolveTypeDefType(elementType);
            foundDeclaration = AddFlagsIfNeeded(foundDeclaration, element);
            return foundDeclaration;
        }

        /// <summary>
        /// Infers the type of an element declared without an explicit type. It tries implicit
        /// variable inference, then lambda parameter inference, then query identifiers. Results,
        /// including null, are memoized per element in _ImplicitElements when that table exists.
        /// </summary>
        private IElement ResolveImplicitElementType(IElement element) {
          lock (this) {
                if (element == null)
                    return null;

                // The containment check and the Add below both run under the lock, so Add never
                // meets a key that is already present.
                if ((_ImplicitElements != null) && _ImplicitElements.ContainsKey(element))
                    return (_ImplicitElements[element] as IElement);

                IElement type = ResolveImplicitVariableType(element);
                if (type == null)
                    type = ResolveImplicitLambdaParameterType(element);
                if (type == null)
                    type = ResolveQueryIdent(element);

                if (_ImplicitElements != null)
                    _ImplicitElements.Add(element, type);

                return type;
            }
        }

        /// <summary>
        /// Infers the type of a foreach variable from the element type of the collection it
        /// iterates. A dynamic collection gives the dynamic type, and a variable without an
        /// iteration expression gives null.
        /// </summary>
        private IElement ResolveImplicitVariableTypeInsideForEach(IVariableDeclarationStatement local) {
            if (local == null)
                return null;
            if (!local.HasIterationExpression)
                return null;

            IExpression iterExpression = local.IterationExpression;
            if (iterExpression == null)
                return null;

            IElement iterType = ResolveExpression(iterExpression);
            if (iterType == null)
                return null;

            if (iterType is IDynamicTypeElement)
                return DynamicTypeElement;

            return ResolveIterationElementType(iterType);
        }

        /// <summary>
        /// Matches the generic IList, ICollection and IEnumerable interfaces (arity 1) by full
        /// name, ignoring case. These are the generic collection interfaces that single-dimensional
        /// arrays implement.
        /// </summary>
        private bool IsArrayInterface(ITypeElement type) {
            if (type == null)
                return false;
            string fullName = type.FullName;
            return (String.Compare(fullName, "system.collections.generic.IList`1", true) == 0) ||
                (String.Compare(fullName, "system.collections.generic.ICollection`1", true) == 0) ||
                (String.Compare(fullName, "system.collections.generic.IEnumerable`1", true) == 0);
        }

        /// <summary>
        /// Starts each top-level call with a fresh Hashtable, so the two-argument overload gets its
        /// own empty table on every call.
        /// </summary>
        private IElement ResolveIterationElementTypeFromInterface(ITypeElement type) {
            Hashtable resolvedInterfaces = new Hashtable();
            return ResolveIterationElementTypeFromInterface(resolvedInterfaces, type);
        }
    }
}
