/*
 * Maps expressions and other elements of a parsed source tree to the declarations they refer to,
 * and answers related questions about constructors, method prototypes, base types, matching member
 * signatures and local variables. Most public overloads forward to a few workers: the
 * four-argument FindDeclarationForExpression dispatches on the expression kind, and the
 * four-argument FindMethodDeclarations tries instance members before extension methods. Some
 * methods change shared instance state for the length of one lookup (the active project and the
 * element whose declaration is being sought) and restore it in finally blocks, so nested lookups
 * see the right context and a repeated request for the same element stops. Base types go through a
 * cache, and local declarations use a locals cache only outside query translations, lambdas and
 * languages with prototypes.
 */
using DevExpress.SolriNex.StructuralParser;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using EnvDTE;
using VSLangProj;

namespace DevExpress.SolriNex.StructuralParser
{
    public partial class SourceTreeResolver : ISourceTreeResolver
    {
        #region Public IDE-WebRef API

        /// <summary>
        /// Returns all partial declarations of the specified type, including the parameter itself.
        /// </summary>
        /// <param name="element">Partial class declaration.</param>
        /// <returns>
        /// Collection of partial class declarations, including the parameter itself.
        /// </returns>
        public IElementCollection FindAllPartialDeclarations(IElement element)
        {
            // A null element gives the shared empty collection; otherwise the result holds the
            // element itself.
            if (element == null)
                return IElementCollection.Empty;

            IElementCollection elements = new IElementCollection();
            IProjectElement project = GetProject(element);
            if (project == null)
            {
                elements.Add(element);
                return elements;
            }
            elements.Add(element);

            return elements;
        }

        /// <summary>
        /// Finds the declaration of the class reference expressions.
        /// </summary>
        /// <param name="expression">The element to examine.</param>
        /// <returns>
        /// Declaration of the element, or <b>null</b> (<b>Nothing</b> in Visual Basic) if declaration cannot be determined.
        /// </returns>
        public IElement FindFirstDeclaration(IExpression expression)
        {
            // Takes the first entry of the full lookup, so the order FindDeclarationForExpression
            // produces decides which declaration wins; both a null and an empty result map to
            // null.
            IElementCollection elements = FindDeclarationForExpression(expression);
            if (elements == null || elements.Count == 0)
                return null;

            return elements[0];
        }

        /// <summary>
        /// Perform code lookup for a given code reference
        /// </summary>
        /// <param name="expression">Element reference; i.e. custom class field type declaration, method parameter type declaration, etc.</param>
        /// <returns>
        /// Collection of identifier declaration.
        /// </returns>
        public IElementCollection FindDeclarationForExpression(IExpression expression)
        {
            IElement sourceType;
            // The discarded out value comes from the overload that filters by arguments and
            // resolves method groups.
            return FindDeclarationForExpression(expression, out sourceType);
        }

        /// <summary>
        /// Perform code lookup for a given code reference
        /// </summary>
        /// <param name="expression">Element reference; i.e. custom class field type declaration, method parameter type declaration, etc.</param>
        /// <param name="filterByArguments">Filter by argument if possible.</param>
        /// <returns>
        /// Collection of identifier declaration.
        /// </returns>
        public IElementCollection FindDeclarationForExpression(IExpression expression, bool filterByArguments)
        {
            IElement sourceType;
            // Method group resolution defaults to true here; only the three-argument overload
            // below lets the caller turn it off.
            return FindDeclarationForExpression(expression, filterByArguments, out sourceType, true);
        }
        public IElementCollection FindDeclarationForExpression(IExpression expression, bool filterByArguments, bool resolveMethodGroup)
        {
            IElement sourceType;
            return FindDeclarationForExpression(expression, filterByArguments, out sourceType, resolveMethodGroup);
        }

        /// <summary>
        /// Perform code lookup for a given code reference
        /// </summary>
        /// <param name="expression">Element reference; i.e. custom class field type declaration, method parameter type declaration, etc.</param>
        /// <param name="sourceType">Namespace, type or another expression declaring referenced member.</param>
        /// <returns>
        /// Collection of identifier declarations.
        /// </returns>
        public IElementCollection FindDeclarationForExpression(IExpression expression, out IElement sourceType)
        {
            // Argument filtering and method group resolution are both on for this overload.
            return FindDeclarationForExpression(expression, true, out sourceType, true);
        }
        public IElementCollection FindDeclarationForExpression(IExpression expression, bool filterByArguments, out IElement sourceType)
        {
            return FindDeclarationForExpression(expression, filterByArguments, out sourceType, true);
        }

        /// <summary>
        /// Perform code lookup for a given code reference
        /// </summary>
        /// <param name="expression">Element reference; i.e. custom class field type declaration, method parameter type declaration, etc.</param>
        /// <param name="filterByArguments"></param>
        /// <param name="sourceType">Namespace, type or another expression declaring referenced member.</param>
        /// <returns>
        /// Collection of identifier declarations.
        /// </returns>
        public IElementCollection FindDeclarationForExpression(IExpression expression, bool filterByArguments, out IElement sourceType, bool resolveMethodGroup)
        {
            // Only the reference branch and the method call fallback assign sourceType; every
            // other path leaves it null.
            sourceType = null;
            IElementCollection declarations = new IElementCollection();
            // Reference expressions get the arguments of their call (if any) from GetArguments, so
            // overloads can be filtered even though the reference itself carries no arguments.
            if (expression is IElementReferenceExpression || expression is IMethodReferenceExpression)
            {
                IExpressionCollection arguments = GetArguments(expression);
                IElementCollection qualified = FindDeclarationForQualifiedExpression(expression, arguments, out sourceType, filterByArguments, resolveMethodGroup);
                if (qualified != null && qualified.Count > 0)
                    return qualified;
                // Since && binds tighter than ||, this reads "method reference, or element
                // reference whose qualified lookup reported a source"; a bare element reference
                // with no source skips the extension search.
                bool searchExtensions = expression is IMethodReferenceExpression || expression is IElementReferenceExpression && sourceType != null;
                if (searchExtensions)
                {
                    qualified = FindExtensionMethodDeclarations(expression, arguments, filterByArguments, true);
                    if (qualified != null && qualified.Count > 0)
                        return qualified;
                }
            }
            else
            {
                // Type references are resolved without arguments, so no overload filtering takes
                // place.
                if (expression is ITypeReferenceExpression)
                    return FindDeclarationForQualifiedExpression(expression, null, false, false);
                // This/base references always yield a collection, empty when
                // FindThisOrBaseReference finds nothing, never null.
                if (expression is IThisReferenceExpression || expression is IBaseReferenceExpression)
                {
                    IElement declaration = FindThisOrBaseReference(expression);
                    declarations = new IElementCollection();
                    if (declaration != null)
                        declarations.Add(declaration);
                    return declarations;
                }
                // A call whose source is not a method reference, such as a delegate held in an
                // expression, returns an empty collection here rather than null.
                if (expression is IMethodCallExpression)
                {
                    IMethodCallExpression mce = (IMethodCallExpression)expression;
                    IMethodReferenceExpression mb = mce.Source as IMethodReferenceExpression;
                    if (mb == null)
                        return declarations;
                    // Overload resolution through FindMethodDeclarations comes first; only when it
                    // finds nothing is the qualified lookup used with the call's arguments, which
                    // is also what sets sourceType on this path.
                    IElementCollection qualified = FindMethodDeclarations(mb, mce.Arguments, false, filterByArguments);
                    if (qualified != null && qualified.Count > 0)
                        return qualified;
                    return FindDeclarationForQualifiedExpression(mb, mce.Arguments, out sourceType, false);
                }
                if (expression is IIndexerExpression)
                {
                    IIndexerExpression ie = (IIndexerExpression)expression;
                    // An indexer access resolves to at most one declaration.
                    IElement indexerDeclaration = FindIndexerDeclaration(ie);
                    if (indexerDeclaration != null)
                        declarations.Add(indexerDeclaration);
                    return declarations;
                }
                // A member initializer such as X in new Point { X = 1 } is looked up inside the
                // type being created; with no enclosing creation expression, or when that type
                // cannot be resolved, the result is null.
                if (expression is IMemberInitializerExpression)
                {
                    IObjectCreationExpression ce = expression.GetParent(LanguageElementType.ObjectCreationExpression) as IObjectCreationExpression;
                    if (ce == null)
                        return null;
                    IElement type = Resolve(ce);
                    if (type == null)
                        return null;
                    // The initializer's name is searched in the created type's context, passing
                    // the creation expression's constructor arguments.
                    string name = LiteModelUtils.GetSignaturePart(expression);
                    return FindDeclarationsInContext(type, expression, ce.Arguments, name);
                }
            }

            // Unhandled expression kinds and reference expressions for which both lookups found
            // nothing return null rather than an empty collection, so callers test for both.
            return null;
        }
        /// <summary>
        /// Perform code lookup for a given code reference
        /// </summary>
        /// <param name="expression">Expression for method group (invocation expression or reference expresssion).</param>
        /// <param name="arguments">Expression arguments.</param>
        /// <returns>
        /// Collection of method declarations.
        /// </returns>
        public IElementCollection FindMethodDeclarations(IMethodReferenceExpression element, IExpressionCollection arguments)
        {
            // Searches beyond the current class by default.
            return FindMethodDeclarations(element, arguments, false);
        }

        public IElementCollection FindMethodDeclarations(IMethodReferenceExpression element, IExpressionCollection arguments, bool searchOnlyInCurrentClass)
        {
            // The cast selects the IExpression overload, so this call does not recurse into
            // itself.
            return FindMethodDeclarations((IExpression)element, arguments, searchOnlyInCurrentClass);
        }

        /// <summary>
        /// Merges elements into coll while using keys as a set shared across calls: for keys {A}
        /// and elements [A, B, B], only B is added, once, and the first-seen order is kept.
        /// </summary>
        private void AddRange(IElementCollection coll, Hashtable keys, IElementCollection elements)
        {
            if (coll == null || keys == null || elements == null)
                return;
            for (int i = 0, n = elements.Count; i < n; i++)
            {
                IElement element = elements[i];
                if (keys.ContainsKey(element))
                    continue;
                keys.Add(element, null);
                coll.Add(element);
            }
        }

        public IElementCollection FindMethodDeclarations(IExpression element, IExpressionCollection arguments, bool searchOnlyInCurrentClass)
        {
            // Argument filtering defaults to true when arguments are supplied; the overload below
            // passes none and so turns filtering off.
            return FindMethodDeclarations(element, arguments, searchOnlyInCurrentClass, true);
        }
        public IElementCollection FindMethodDeclarations(IExpression element, bool searchOnlyInCurrentClass)
        {
            return FindMethodDeclarations(element, null, searchOnlyInCurrentClass, false);
        }

        public IElementCollection FindMethodDeclarations(IExpression element, IExpressionCollection arguments, bool searchOnlyInCurrentClass, bool filterByArguments)
        {
            if (element == null) return null;
            // Instance members come first, and extension methods are searched only when no
            // instance member is found, so an instance method hides an extension method of the
            // same name.
            IElementCollection declarations = FindInstanceMemberDeclarations(element, arguments, searchOnlyInCurrentClass, filterByArguments);
            if (declarations != null && declarations.Count > 0)
                return declarations;
            return FindExtensionMethodDeclarations(element, arguments, filterByArguments, false);
        }

        public IElementCollection FindMethodOrDelegateDeclarations(IExpression element, IExpressionCollection arguments)
        {
            if (element == null) return null;
            // All declarations of the reference are collected first, then narrowed to callable
            // ones against the arguments.
            IElementCollection declarations = FindDeclarationForExpression(element);
            return FindMethodOrDelegateDeclarations(element, declarations, arguments);
        }

        public IElementCollection FindMethodOrDelegateDeclarations(IElement start, IElementCollection elements, IExpressionCollection arguments)
        {
            // Null and empty inputs both yield null.
            if (elements == null) return null;
            // This is the caller's collection, not a copy, so the replacements below change it in
            // place.
            IElementCollection resultDeclarations = elements;
            if (resultDeclarations == null || resultDeclarations.Count == 0)
                return null;
            for (int i = 0; i < resultDeclarations.Count; i++)
            {
                IElement declaration = resultDeclarations[i];
                // Methods are kept as they are; any other declaration, such as a field, property
                // or parameter, is replaced by its type when that type is a delegate, so
                // handler(x) on a field of a delegate type is matched against the delegate's
                // signature.
                if (declaration is IMethodElement)
                    continue;
                IElement resolved = ResolveElementType(declaration);
                if (resolved != null && resolved is IDelegateElement)
                    resultDeclarations[i] = resolved;
            }
            // FilterMembers picks the candidates that fit the arguments, with start as the context
            // of the call.
            return FilterMembers(start, resultDeclarations, arguments);
        }

        /// <summary>
        /// Find constructors by object creation expression.
        /// </summary>
        /// <param name="element">Object creation expression.</param>
        /// <param name="arguments">Arguments.</param>
        /// <returns>
        /// Declarations.
        /// </returns>
        public IElementCollection FindConstructors(IObjectCreationExpression element, IExpressionCollection arguments)
        {
            if (element == null) return null;
            // The creation expression is resolved to the created type, whose constructors are then
            // filtered by the arguments; an unresolved type gives null.
            IElement type = ((IExpression)element).Resolve(this);
            if (type == null) return null;
            IElementCollection constructors = LiteModelUtils.GetConstructorsFromType(this, type);
            return FilterMembers(element, constructors, arguments);
        }

        /// <summary>
        /// Resolves constructors of base class to constructor intializer element.
        /// </summary>
        /// <param name="element">Constructor initializer element.</param>
        /// <param name="arguments">Arguments of constructor initializer.</param>
        /// <returns>
        /// Declarations collection.
        /// </returns>
        public IElementCollection FindConstructors(IConstructorInitializerElement element, IExpressionCollection arguments)
        {
            if (element == null) return null;
            // The active project is switched to the initializer's project for the lookups below
            // and restored in finally, including when an exception escapes.
            WeakReference savedProject = _ActiveProject;
            IProjectElement project = element.Project;
            if (project != null)
                _ActiveProject = new WeakReference(project);
            try
            {
                ITypeElement type = null;
                // This targets the declaring type and Base its base type; any other target leaves
                // type null and the result null.
                switch (element.Target)
                {
                    case InitializerTarget.This:
                        type = FindThisType(element) as ITypeElement;
                        break;
                    case InitializerTarget.Base:
                        type = FindBaseType(element) as ITypeElement;
                        break;
                }
                if (type == null)
                    return null;
                IElementCollection constructors = LiteModelUtils.GetConstructorsFromType(this, type);
                // For base initializers, walks up the ancestors until one has constructors: with C
                // : B : A and no constructors found on B, A's constructors are used; the walk ends
                // when no further ancestor resolves, and this-initializers never walk.
                while ((constructors == null || constructors.Count == 0) && element.Target == InitializerTarget.Base)
                {
                    type = ResolveTypeAncestor(type) as ITypeElement;
                    if (type == null) break;
                    constructors = LiteModelUtils.GetConstructorsFromType(this, type);
                }
                if (constructors != null)
                    constructors = FilterMembers(element, constructors, arguments);
                if (constructors != null && constructors.Count > 0)
                    return constructors;
                // A struct with no matching constructor and no arguments resolves to the struct
                // type itself, because a struct can always be created without arguments.
                if (type is IStructElement)
                {
                    if (arguments == null || arguments.Count == 0)
                        return new IElementCollection { type };
                }

                return null;
            }
            finally
            {
                _ActiveProject = savedProject;
            }
        }

        /// <summary>
        /// Resolves constructors of base class to constructor intializer element.
        /// </summary>
        /// <param name="element">Type element.</param>
        /// <param name="arguments">Arguments of constructor initializer.</param>
        /// <returns>
        /// Declarations collection.
        /// </returns>
        public IElementCollection FindConstructors(ITypeElement type, IExpressionCollection arguments)
        {
            // A null start means the filtering has no call-site context.
            return FindConstructors(null, type, arguments);

        }

        public IElementCollection FindConstructors(IElement start, ITypeElement type, IExpressionCollection arguments)
        {
            if (type == null) return null;
            IElementCollection constructors = LiteModelUtils.GetConstructorsFromType(this, type);
            return FilterMembers(start, constructors, arguments);
        }

        public IElementCollection FindConstructors(IMethodReferenceExpression reference, IExpressionCollection arguments)
        {
            if (reference == null) return null;
            // The reference is resolved as a type or namespace; a namespace or an unresolved name
            // gives null.
            ITypeElement type = FindTypeOrNamespace(reference) as ITypeElement;
            if (type == null) return null;
            IElementCollection constructors = LiteModelUtils.GetConstructorsFromType(this, type);
            return FilterMembers(reference, constructors, arguments);
        }

        public IMethodPrototypeElement[] FindPrototypes(IMethodElement method)
        {
            // A null method gives an empty array, while the failed lookups below give null, so
            // callers must handle both.
            if (method == null)
                return new IMethodPrototypeElement[0];
            // A qualified method name resolves its qualifier, gathers that declaration's children
            // with the same signature part, keeps the method prototypes and picks the one whose
            // signature matches; when none matches, the one-element array holds null.
            if (method.NameQualifier != null)
            {
                IElement target = FindFirstDeclaration(method.NameQualifier);
                if (target == null)
                    return null;
                IElementCollection members = LiteModelUtils.FindElements(target.Children, LiteModelUtils.GetSignaturePart(method, true, false));
                if (members == null || members.Count == 0)
                    return null;
                ElementTypeFilter filter = new ElementTypeFilter(LanguageElementType.MethodPrototype);
                members = filter.Apply(members);
                IMethodPrototypeElement prototype = FindMatchingMember(members, method) as IMethodPrototypeElement;
                return new IMethodPrototypeElement[] { prototype };
            }
            // this is a regular method - not an implementation
            if (method.Parent is ITypeElement)
            {
                if (method is IMethodPrototypeElement)
                    return new IMethodPrototypeElement[] { (IMethodPrototypeElement)method };
                return null;
            }
            // method should be implementation, look for prototype
            IMemberElement[] members2 = FindMemberPrototypesInProject(method);
            if (members2 != null)
                return (IMethodPrototypeElement[])(Array.ConvertAll<IMemberElement, IMethodPrototypeElement>(members2, delegate(IMemberElement input) { return input as IMethodPrototypeElement; }));
            return null;
        }

        /// <summary>
        /// Hidden from editor completion lists, though still public.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IElement ResolveIterationElementType(IElement element)
        {
            if (element == null)
                return null;

            // For a type reference the result is the resolution of its Source expression.
            ITypeReferenceExpression typeRef = element as ITypeReferenceExpression;
            if (typeRef != null)
            {
                IExpression source = typeRef.Source;
                if (source == null) return null;
                return ResolveExpression(source);
            }

            // For an array the element type is its BaseType, so int[] yields int.
            IArrayTypeElement at = element as IArrayTypeElement;
            if (at != null)
                return at.BaseType;

            ITypeElement sourceType = element as ITypeElement;
            if (sourceType == null)
                return null;

            // Other types try the interface route first and use the enumerator route only when
            // that gives null; non-type elements give null.
            IElement iface = ResolveIterationElementTypeFromInterface(sourceType);
            if (iface != null)
                return iface;

            IElement enumerator = ResolveIterationElementTypeFromEnumerator(sourceType);
            return enumerator;
        }
        #endregion

        #region FindDeclarationForExpression

        /// <summary>
        /// Finds all member declarations among in the project, based on the specified prototype.
        /// </summary>
        /// <param name="method">Prototype declaration to match against implementations.</param>
        /// <returns>
        /// Implementations of the specified method in the project.
        /// </returns>
        private IMemberElement[] FindMemberPrototypesInProject(IMemberElement member)
        {
            // check the namespaces in the current namespace context first
            IMemberElement[] impMembers = FindPrototypesInCurrentNamespace(member);
            // An empty array counts as not found, so the next, wider scope is tried; the first
            // non-empty result wins.
            if (impMembers != null && impMembers.Length > 0) return impMembers;

            // check the parent namespaces
            impMembers = FindPrototypesInParentNamespaces(member);
            if (impMembers != null && impMembers.Length > 0) return impMembers;

            // check the default namespace of the source project
            impMembers = FindPrototypesInDefaultNamespace(member);
            if (impMembers != null && impMembers.Length > 0) return impMembers;

            // Null rather than an empty array when no scope has a match.
            return null;
        }
        #endregion
        #region GetImplicitVariableReferences

        public bool IsImplicitVariableReference(IElement reference)
        {
            if (reference == null)
                return false;

            // The reference is looked up by name as a local; the result is true only for a
            // variable declaration statement that suits this reference and is both implicit and a
            // returned value.
            IElement declaration = FindLocalDeclaration(reference, LiteModelUtils.GetSignaturePart(reference));
            if (declaration == null)
                return false;
            if (!(declaration is IVariableDeclarationStatement))
                return false;
            IVariableDeclarationStatement local = (IVariableDeclarationStatement)declaration;
            if (!DeclarationTester.IsSuitableForLocalReference(local, reference))
                return false;
            return local.IsImplicit && local.IsReturnedValue;
        }

        public bool IsAttributeMemberAssignment(IExpression expression)
        {
            // True when the expression is the left side of either an attribute assignment or an
            // attribute initializer.
            return IsAttributeAssignmentLeft(expression) || IsAttributeInitializerLeft(expression);
        }

        /// <summary>
        /// Returns true if select all got variable declaration references and false if
        /// it gets other references. Can be used for source manipulation only.
        /// </summary>
        /// <param name="elements">Declared references.</param>
        /// <param name="method">Parent method.</param>
        /// <returns>
        /// Collection of real references.
        /// </returns>
        public IElementCollection GetImplicitVariableReferences(IElementCollection elements, IMethodElement method)
        {
            // A null input gives the shared empty collection, and a null method returns the input
            // unchanged without filtering.
            if (elements == null)
                return IElementCollection.Empty;
            if (method == null)
                return elements;

            // The method is mapped to its element in the snapshot structure, and each reference's
            // ParentMethod is compared with that element.
            IElement snapMethod = LiteModelUtils.FindElementInSnapshotStructure(method);
            IElementCollection implicits = new IElementCollection();
            // i holds the count and n is the index.
            for (int i = elements.Count, n = 0; n < i; n++)
            {
                IElement element = elements[n];
                if (element == null)
                    continue;
                if (!LiteModelUtils.DeclarationsMatch(this, element.ParentMethod, snapMethod))
                    continue;
                if (IsImplicitVariableReference(element))
                    implicits.Add(element);
            }
            return implicits;
        }

        /// <summary>
        /// Returns all elements which are not implicit variable declarations.
        /// </summary>
        /// <param name="elements">Declared references.</param>
        /// <param name="method">Parent method.</param>
        /// <returns>
        /// Collection of real references.
        /// </returns>
        public IElementCollection GetNotImplicitVariableReferences(IElementCollection elements, IMethodElement method)
        {
            if (elements == null)
                return IElementCollection.Empty;
            if (method == null)
                return elements;

            IElementCollection results = new IElementCollection();
            for (int i = elements.Count, n = 0; n < i; n++)
            {
                IElement element = elements[n];
                if (element == null)
                    continue;

                // Keeps every reference from another method plus those in this method that are not
                // implicit variable references; null entries are dropped.
                if (!LiteModelUtils.DeclarationsMatch(this, element.ParentMethod, method) || !IsImplicitVariableReference(element))
                    results.Add(element);

            }
            return results;
        }
        #endregion
        public IElementCollection FilterExplicitDeclarationsIfNeeded(IElementCollection declarations, IExpression active)
        {
            IMemberElement member;
            // Declarations are returned unchanged unless the active expression is an explicit
            // implementer, in which case member receives the implemented member.
            if (!LiteModelUtils.IsExplicitImplementer(active, out member))
                return declarations;

            // When the implemented member's name differs from the referenced name, a clone is
            // renamed and kept under the same parent, so the comparison uses the referenced name
            // while the original element stays untouched.
            if (member.Name != active.Name)
            {
                IElement oldParent = member.Parent;
                member = member.Clone() as IMemberElement;
                IElementModifier modifier = member as IElementModifier;
                if (modifier != null)
                {
                    modifier.SetParent(oldParent);
                    modifier.SetName(active.Name);
                }
            }
            // Interface names are ignored during matching; the result is null when declarations is
            // null or empty.
            declarations = FindMatchingMembers(declarations, member, true);
            return declarations;
        }
        public IElement FindFirstElementDeclaration(IElement element)
        {
            // _ElementDeclaration holds the element currently being resolved; asking again for
            // that same element returns null and stops endless recursion, and only the most
            // recently entered element is detected.
            if (_ElementDeclaration == element)
                return null;
            IElement save_ElementDeclaration = _ElementDeclaration;
            // The previous value is restored in finally, so nested lookups of different elements
            // unwind correctly.
            _ElementDeclaration = element;
            try
            {
                IElementCollection coll = FindElementDeclarations(element);
                if (coll == null || coll.Count == 0)
                    return null;
                return coll[0];
            }
            finally
            {
                _ElementDeclaration = save_ElementDeclaration;
            }
        }
        public IElementCollection FindAllElementDeclarations(IElement element)
        {
            // Same re-entry guard as FindFirstElementDeclaration, returning the whole collection
            // instead of its first entry.
            if (_ElementDeclaration == element)
                return null;
            IElement save_ElementDeclaration = _ElementDeclaration;
            _ElementDeclaration = element;
            try
            {
                return FindElementDeclarations(element);
            }
            finally
            {
                _ElementDeclaration = save_ElementDeclaration;
            }
        }

        /// <summary>
        /// Dispatches on the element kind; the method reference and object creation branches come
        /// before the general expression branch so they get their own handling.
        /// </summary>
        public IElementCollection FindElementDeclarations(IElement element)
        {
            if (element is IMethodCallStatement)
            {
                IMethodCallStatement methodCallStatement = element as IMethodCallStatement;
                // A call through a method reference is resolved by overload against the
                // statement's arguments; any other source is treated as a delegate invocation and
                // resolves to the delegate; if neither applies, the checks below continue.
                if (methodCallStatement.Source is IMethodReferenceExpression)
                {
                    IExpressionCollection Arguments = methodCallStatement.Arguments;
                    return FindMethodDeclarations((IMethodReferenceExpression)methodCallStatement.Source, Arguments);
                }
                else if (methodCallStatement.Source != null)
                {
                    IElement calledDelegate = ResolveDelegateMethodCallType(methodCallStatement.Source);
                    if (calledDelegate != null)
                    {
                        return new IElementCollection { calledDelegate };
                    }
                }
            }
            if (element is IMethodReferenceExpression)
            {
                IExpressionCollection Arguments = GetArguments((IMethodReferenceExpression)element);
                // Overload resolution comes first; after that, the general lookup is accepted only
                // when it yields exactly one type, constructor, property or event, and anything
                // else gives null.
                IElementCollection methodDeclarations = FindMethodDeclarations((IMethodReferenceExpression)element, Arguments);
                if (methodDeclarations != null && methodDeclarations.Count > 0)
                    return methodDeclarations;
                methodDeclarations = FindDeclarationForExpression((IExpression)element);
                if (methodDeclarations != null && methodDeclarations.Count == 1)
                {
                    IElement declaration = methodDeclarations[0];
                    if (declaration is ITypeElement || ElementFilters.IsConstructor(declaration))
                        return methodDeclarations;
                    if (declaration is IPropertyElement)
                        return methodDeclarations;
                    if (declaration is IEventElement)
                        return methodDeclarations;
                }
                return null;
            }
            if (element is IConstructorInitializerElement)
            {
                IConstructorInitializerElement methodConstructorInitializer = (IConstructorInitializerElement)element;
                return FindConstructors(methodConstructorInitializer, methodConstructorInitializer.Arguments);
            }
            if (element is IObjectCreationExpression)
            {
                IObjectCreationExpression oce = (IObjectCreationExpression)element;
                // new SomeDelegate(M) resolves to the delegate type, not to a constructor; null
                // when that type cannot be found.
                if (LiteModelUtils.IsDelegateCreationExpression(this, oce))
                {
                    IElement del = LiteModelUtils.GetDelegateTypeFromCreationExpression(this, oce);
                    if (del == null)
                        return null;
                    return new IElementCollection { del };
                }
                IElementCollection constructors = FindConstructors(oce, oce.Arguments);
                if (constructors != null && constructors.Count > 0)
                    return constructors;
                // With no matching constructor, the declaration of the created type is looked up
                // with the same arguments.
                return FindDeclaration(oce.ObjectType, oce.Arguments);
            }
            if (element is IExpression)
            {
                IExpression expression = (IExpression)element;
                return FindDeclarationForExpression(expression);
            }
            if (element is IAttributeElement)
            {
                return FindDeclaration(element, ((IAttributeElement)element).Arguments);
            }
            if (element is IHtmlAttribute)
            {
                return FindHtmlAttributeValueDeclaration((IHtmlAttribute)element);
            }
            // Any other element counts as its own declaration when DeclarationIsValid accepts it;
            // otherwise the collection is empty.
            IElementCollection coll = new IElementCollection();
            if (DeclarationTester.DeclarationIsValid(element))
                coll.Add(element);
            return coll;
        }

        /// <summary>
        /// Finds the declaration of the variable in the function parameters, method declaration...
        /// </summary>
        /// <param name="element">Element to find the declaration of. Must be an implicit variable declaration reference.</param>
        /// <returns>Element collection with declaration or empty collection.</returns>
        public IElement FindLocalDeclaration(IElement element)
        {
            if (element == null)
                return null;
            // Only a local declaration that suits this element is returned; anything else found by
            // name gives null.
            IElement declaration = FindLocalDeclaration(element, LiteModelUtils.GetSignaturePart(element));
            if (!(declaration is ILocalDeclaration))
                return null;
            ILocalDeclaration local = (ILocalDeclaration)declaration;
            if (!DeclarationTester.IsSuitableForLocalReference(local, element))
                return null;
            return local;
        }
        bool IsInsideQueryTranslation(IElement start)
        {
            // True only when start lies inside the translation expression of its enclosing query
            // expression.
            IQueryExpression query = start.GetParent(LanguageElementType.QueryExpression) as IQueryExpression;
            if (query == null) return false;
            IExpression translation = query.Translation;
            if (translation == null) return false;
            return start.IsParentedBy(translation);
        }
        bool IsInsideLambdaExpression(IElement start)
        {
            // Covers both lambda expression element kinds.
            ILambdaExpression lambda = start.GetParent(LanguageElementType.LambdaExpression, LanguageElementType.LambdaFunctionExpression) as ILambdaExpression;
            if (lambda == null)
                return false;
            return true;
        }
        /// <summary>
        /// A null start may use the cache; starts in languages with prototypes and implementations,
        /// inside a query translation or inside a lambda always bypass it and use the direct tree
        /// search.
        /// </summary>
        bool CanUseLocalsCache(IElement start)
        {
            if (start == null)
                return true;
            if (ParserServices.SupportsPrototypesAndImplementations(start))
                return false;
            if (IsInsideQueryTranslation(start))
                return false;
            if (IsInsideLambdaExpression(start))
                return false;
            return true;
        }
        public IElement FindLocalDeclaration(IElement start, string name)
        {
            // Without a locals cache for start, the direct search is used at once; the sibling
            // helper comes from the resolving cache when one exists.
            LocalDeclarationCache cache = GetLocalDeclarationCache(start);
            SiblingHelper siblingHelper = null;
            IResolvingCache resolvingCache = GetResolvingCache();
            if (resolvingCache != null)
                siblingHelper = resolvingCache.GetSiblingHelper(start);
            if (cache == null)
                return LiteModelUtils.FindLocalDeclaration(start, name, siblingHelper);
            if (CanUseLocalsCache(start))
            {
                // A cache miss is not final: the search falls through to the direct tree walk
                // below.
                IElement localDeclaration = cache.FindDeclaration(start, name);
                if (localDeclaration != null)
                    return localDeclaration;
            }
            return LiteModelUtils.FindLocalDeclaration(start, name, siblingHelper);
        }
        /// <summary>
        /// Finds the corresponding field declaration for the passed in field reference.
        /// If  the passed in element is not a field reference null is returned.
        /// </summary>
        /// <returns></returns>
        public IElement FindFieldDeclaration(IElement element)
        {
            // Delegates entirely to the shared model utilities.
            return LiteModelUtils.FindFieldDeclaration(element);
        }

        #region public bool IsDeclarationOverriden(IElement declaration, IElement target)
        public bool IsDeclarationOverriden(IElement declaration, IElement target)
        {
            // True only when both are members with parent types, the target's type descends from
            // the declaration's type, and both resolve to base members that match with interface
            // names taken into account.
            if (declaration == null || target == null)
                return false;
            if (!ElementFilters.IsMember(declaration))
                return false;
            IMemberElement declarationMember = declaration as IMemberElement;
            if (declarationMember == null)
                return false;
            IMemberElement targetMember = target as IMemberElement;
            if (targetMember == null)
                return false;
            ITypeElement declarationType = declaration.ParentType;
            ITypeElement targetType = target.ParentType;
            if (declarationType == null || targetType == null)
                return false;
            if (!targetType.DescendsFrom(declarationType))
                return false;
            IMemberElement declarationBase = GetBaseMember(declarationMember);
            IMemberElement targetBase = GetBaseMember(targetMember);
            if (declarationBase == null || targetBase == null)
                return false;
            bool ignoreInterfaceName = false;
            return LiteModelUtils.DeclarationsMatch(this, declarationBase, targetBase, ignoreInterfaceName);
        }
        #endregion

        #region GetBaseMember
        public IMemberElement GetBaseMember(IMemberElement target)
        {
            // Abstract members and members that pass CheckBaseMemberVirtualModifier are their own
            // base; a new member hides rather than overrides and so yields null; a null target
            // returns null.
            IMemberElement result = target;
            if (target == null)
                return result;
            if (target.IsAbstract || CheckBaseMemberVirtualModifier(target))
                return result;
            if (IsNewMember(target))
                return null;
            ITypeElement type = GetParentType(target);
            if (type == null)
                return result;
            // Otherwise the base is searched starting from the member's parent type; a member with
            // no parent type is its own base.
            return GetBaseMember(type, target);
        }
        #endregion

        #region FindMatchingMember, FindMatchingMembers
        public IElement FindMatchingMember(IElementCollection members, IMemberElement member)
        {
            return FindMatchingMember(members, member, false);
        }

        public IElement FindMatchingMember(IElementCollection members, IMemberElement member, bool ignoreInterfaceName)
        {
            if (member == null || members == null || members.Count == 0)
                return null;
            // The foreach casts every item to IMemberElement, so the collection is expected to
            // hold only members; null items are skipped and the first matching item is returned.
            foreach (IMemberElement item in members)
            {
                if (item == null)
                    continue;
                // member is activated against each candidate before the comparison; a null
                // activation skips the candidate.
                IMemberElement activatedMember = GetActivatedMember(member, item);
                if (activatedMember != null && SignatureHelper.SignaturesMatch(this, item as IWithParameters, activatedMember as IWithParameters, ignoreInterfaceName))
                    return item;
            }
            return null;
        }

        public IElementCollection FindMatchingMembers(IElementCollection members, IMemberElement member)
        {
            return FindMatchingMembers(members, member, false);
        }
        public IElementCollection FindMatchingMembers(IElementCollection members, IMemberElement member, bool ignoreInterfaceName)
        {
            return FindMatchingMembers(members, member, ignoreInterfaceName, false);
        }

        private bool CanCompareSignaturesWithDifferentNames(IMemberElement active, IMemberElement target)
        {
            // True only when the active member is declared in an interface, the target is an
            // explicit interface member with at least one Implements entry, and the two names
            // differ even ignoring case.
            if (active == null || target == null)
                return false;
            if (!(active.Parent is IInterfaceElement))
                return false;
            if (!target.IsExplicitInterfaceMember || target.Implements == null || target.Implements.Count == 0)
                return false;
            if (String.Compare(active.Name, target.Name, true) == 0)
                return false;
            return true;
        }

        private bool SignatureMatchWithNewName(IMemberElement firstMember, IMemberElement secondMember, string newName, bool ignoreInterfaceName)
        {
            if (firstMember == null || secondMember == null)
                return false;
            // The comparison runs on a clone that is reparented and renamed, so secondMember
            // itself is never changed; any failed cast or a missing parameter list gives false.
            IElement secondMemberClone = secondMember.Clone() as IMemberElement;
            if (secondMemberClone == null)
                return false;
            IElementModifier modifier = secondMemberClone as IElementModifier;
            if (modifier == null)
                return false;
            modifier.SetParent(secondMember.Parent);
            modifier.SetName(newName);
            IWithParameters firstMemberSignature = firstMember as IWithParameters;
            IWithParameters secondMemberSignature = secondMemberClone as IWithParameters;
            if (firstMemberSignature == null || secondMemberSignature == null)
                return false;
            return SignatureHelper.SignaturesMatch(this, firstMemberSignature, secondMemberSignature, ignoreInterfaceName);
        }

        private IMemberElement GetActivatedMember(IMemberElement member, IMemberElement element)
        {
            if (member == null || element == null)
                return member;

            // When the candidate is generic with type parameters, member is activated with type
            // references built from those parameters; otherwise member is returned as it is.
            IGenericElement gd = element as IGenericElement;
            if (gd == null)
                return member;
            ITypeParameterCollection typeParameters = gd.TypeParameters;
            if (typeParameters == null || typeParameters.Count == 0)
                return member;
            ITypeReferenceExpressionCollectionImpl typeArguments = new ITypeReferenceExpressionCollectionImpl();
            foreach (ITypeParameter typeParameter in typeParameters)
            {
                ITypeReferenceExpression type = TypeInferenceHelper.CreateTypeReference(typeParameter);

                if (type != null)
                    typeArguments.Add(type);
            }

            IMemberElement _member = GenericElementActivator.ActivateMemberIfNeeded(this, member, null, typeArguments, null);

            return _member;
        }

        public IElementCollection FindMatchingMembers(IElementCollection members, IMemberElement member, bool ignoreInterfaceName, bool checkExplicitMembers)
        {
            return FindMatchingMembers(members, member, null, ignoreInterfaceName, checkExplicitMembers);
        }

        public IElementCollection FindMatchingMembers(IElementCollection members, IMemberElement member, string implementedMemberName, bool ignoreInterfaceName, bool checkExplicitMembers)
        {
            // Null rather than an empty collection when there is nothing to match.
            if (members == null || members.Count == 0)
                return null;
            IElementCollection result = new IElementCollection();
            for (int i = members.Count, n = 0; n < i; n++)
            {
                // Entries that are not members are skipped.
                IMemberElement o = members[n] as IMemberElement;
                if (o == null)
                    continue;
                IMemberElement activatedMember = GetActivatedMember(member, o);
                if (activatedMember != null)
                {
                    IWithParameters sig_o = o as IWithParameters;
                    IWithParameters sig_member = activatedMember as IWithParameters;
                    if (sig_o != null && sig_member != null)
                    {
                        // A direct signature match adds the candidate and moves on to the next
                        // one.
                        if (SignatureHelper.SignaturesMatch(this, sig_o, sig_member, ignoreInterfaceName))
                        {
                            result.Add(o);
                            continue;
                        }
                        // For an explicit implementation with a different name, each implemented
                        // name is tried in turn as the candidate's name; the first hit adds it,
                        // and the implementedMemberName check below is not reached for this pair.
                        if (checkExplicitMembers && CanCompareSignaturesWithDifferentNames(activatedMember, o))
                        {
                            foreach (IExpression impement in o.Implements)
                            {
                                string newName = impement.Name;
                                if (SignatureMatchWithNewName(activatedMember, o, newName, ignoreInterfaceName))
                                {
                                    result.Add(o);
                                    break;
                                }
                            }
                            continue;
                        }
                        if (!string.IsNullOrEmpty(implementedMemberName))
                        {
                            // Here the searched member, not the candidate, is renamed to
                            // implementedMemberName before the comparison.
                            if (SignatureMatchWithNewName(o, activatedMember, implementedMemberName, ignoreInterfaceName))
                            {
                                result.Add(o);
                                break;
                            }
                        }
                        continue;
                    }
                    // Members without parameter lists are compared by signature text,
                    // case-insensitively when the candidate's language is not case sensitive, so
                    // Count and count match in such a language.
                    string o_sig = LiteModelUtils.GetSignaturePart(o);
                    string member_sig = LiteModelUtils.GetSignaturePart(member);
                    if (0 == String.Compare(o_sig, member_sig, !IsLanguageCaseSensitive(o)))
                        result.Add(o);
                }
            }
            return result;
        }
        #endregion

        #region ResolveBaseTypes
        public ITypeElement[] ResolveBaseTypes(ITypeElement type)
        {
            // A cached array is returned at once; otherwise the base types are computed and stored
            // for the next call.
            ITypeElement[] baseTypes = GetBaseTypesFromCache(type);
            if (baseTypes != null)
                return baseTypes;
            baseTypes = ResolveBaseTypesInternal(type);
            AddToBaseTypesCache(type, baseTypes);
            return baseTypes;
        }
        #endregion

        #region ResolveAncestorInterfaces
        public ArrayList ResolveAncestorInterfaces(ITypeElement type)
        {
            // Keeps only the interfaces among the direct base types, in their order; a null type
            // or no base types gives an empty list.
            ArrayList ancestors = new ArrayList();
            if (type == null)
                return ancestors;
            ITypeElement[] baseTypes = ResolveBaseTypes(type);
            if (baseTypes == null)
                return ancestors;
            for (int i = baseTypes.Length, n = 0; n < i; n++)
            {
                if (baseTypes[n] is IInterfaceElement)
                    ancestors.Add(baseTypes[n]);
            }
            return ancestors;
        }
        #endregion

        #region public IElement ResolveTypeAncestor(ITypeElement type)
        public IElement ResolveTypeAncestor(ITypeElement type)
        {
            if (type == null)
                return null;
            IElement primaryAncestor = null;
            // The primary ancestor wins when it resolves to a class or struct; for class C :
            // IDisposable it does not, so the secondary ancestors are searched, and failing that
            // the type falls back to the system object type.
            ITypeReferenceExpression primaryAncestorRef = type.PrimaryAncestor;
            if (primaryAncestorRef != null)
                primaryAncestor = ResolveExpression(primaryAncestorRef);
            if (IsClassOrStruct(primaryAncestor))
                return primaryAncestor;
            primaryAncestor = FindAncestorClassOrStruct(type, type.SecondaryAncestors);
            if (primaryAncestor != null)
                return primaryAncestor;
            return ResolveSystemObject(type);
        }
        #endregion

        #region ResolveAllBaseTypes
        public ITypeElement[] ResolveAllBaseTypes(ITypeElement type)
        {
            // keys serves as a set so that a type reachable by several paths is added once.
            ArrayList bases = new ArrayList();
            Hashtable keys = new Hashtable();
            ResolveAllBaseTypes(bases, keys, type);
            return ((ITypeElement[])(bases.ToArray(typeof(ITypeElement))));
        }

        #endregion

        #region public ArrayList ResolveList(IElement element, StringCollection simpleNames)
        public ArrayList ResolveList(IElement element, StringCollection simpleNames)
        {
            ArrayList results = new ArrayList();
            // A null element or an empty or null name list gives an empty list.
            if (element == null || simpleNames == null || simpleNames.Count == 0)
                return results;
            for (int i = 0; i < simpleNames.Count; i++)
            {
                string name = simpleNames[i];
                // Empty names and unresolved names are skipped, so positions do not line up with
                // the input: for ["A", "", "B"] with B unresolved the result is [A].
                if (name == null || name.Length == 0)
                    continue;
                IElement resolved = ResolveFirst(element, name);
                if (resolved != null)
                    results.Add(resolved);
            }
            return results;
        }
        #endregion

        #region public IElement ResolveFirst(IElement start, string fullName)
        public IElement ResolveFirst(IElement start, string fullName)
        {
            // Resolves as a type rather than a namespace by default.
            return ResolveFirst(start, fullName, false);
        }
        public IElement ResolveFirst(IElement start, string fullName, bool isNamespace)
        {
            // The first of all candidates is taken, so the order Resolve returns decides the
            // result.
            ArrayList possibilities = Resolve(start, fullName, isNamespace);
            if (possibilities == null || possibilities.Count == 0)
                return null;
            return (IElement)possibilities[0];
        }
        #endregion

        #region ResolveElementType
        public IElement ResolveElementType(IElement element)
        {
            if (element == null)
                return null;
            // Type and namespace declarations are their own type; anything else goes through the
            // internal resolution.
            if (LiteModelUtils.IsTypeDeclaration(element))
                return element;
            if (LiteModelUtils.IsNamespace(element))
                return element;
            return ResolveElementTypeInternal(element);
        }
        #endregion

        bool HasNamespaceOrTypeReferenceSource(IElement start)
        {
            if (start == null) return false;
            // True when start's qualifier resolves to a type or namespace, such as Console in
            // Console.WriteLine.
            IReferenceExpression source = start as IReferenceExpression;
            if (source == null) return false;
            IReferenceExpression sourceSource = source.Source as IReferenceExpression;
            if (sourceSource == null) return false;
            // Goes through FindFirstElementDeclaration, so the re-entry guard applies to this
            // lookup.
            IElement firstDeclaration = FindFirstElementDeclaration(sourceSource);
            return ElementFilters.IsTypeOrNamespace(firstDeclaration);
        }
    }
}
