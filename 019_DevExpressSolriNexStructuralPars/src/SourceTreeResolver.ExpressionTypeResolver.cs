/*
 * Resolves the types that source-tree elements stand for: foreach element types, implicitly typed
 * locals and lambda parameters, query identifiers, typedef aliases, and the direct and transitive
 * base types of a type. It also finds base and hidden members, filters members against call
 * arguments, and builds per-member caches of local declarations. Element-type results go through
 * the cache from GetResolvingCache. Base-type lists and local-declaration caches live in
 * _BaseTypesCache and _LocalDeclarationCaches, both read and written under lock(this). Recursive
 * walks over the inheritance graph carry a Hashtable of visited types, so a cycle ends the walk
 * instead of recursing forever.
 */
#pragma warning disable 1587
#region #USINGS
using System;
using System.Collections;
using System.Collections.Generic;
using EnvDTE;
using VSLangProj;
using VSLangProj80;

using DevExpress.SolriNex.Helpers;
using System.IO.Compression;
using DevExpress.SolriNex.StructuralParser.NRefactory;
using DevExpress.SolriNex.StructuralParser.CodeAnalysis;
#endregion #USINGS
#pragma warning restore 1587
namespace DevExpress.SolriNex.StructuralParser {
	public partial class SourceTreeResolver : ISourceTreeResolver {
		#region ExpressionTypeResolver
		/// <summary>
		/// Depth-first search of a type and its bases for an array-like interface, whose first type
		/// argument is the iteration element type. A type already in typesHash yields null, which
		/// stops cycles. An array interface is answered before it is marked visited.
		/// </summary>
		IElement ResolveIterationElementTypeFromInterface(Hashtable/*<Type>*/ typesHash, ITypeElement type) {
			if (type == null)
				return null;
			if (typesHash.ContainsKey(type))
				return null;
			if (IsArrayInterface(type))
				return ResolveIterationElementTypeFromArrayInterface(type);
			typesHash.Add(type, type);
			// Bases are tried in the order ResolveBaseTypes returns them and the first non-null
			// answer wins. So when two qualifying interfaces are inherited, the earlier base
			// decides.
			ITypeElement[] baseTypes = ResolveBaseTypes(type);
			if (baseTypes == null)
				return null;
			int count = baseTypes.Length;
			for (int i = 0; i < count; i++) {
				ITypeElement baseType = baseTypes[i];
				IElement elementType = ResolveIterationElementTypeFromInterface(typesHash, baseType);
				if (elementType != null)
					return elementType;
			}
			return null;
		}
		/// <summary>
		/// Uses the activated type of the first type parameter. For an interface activated with a
		/// single argument T, the result is T resolved. No type parameters yields null.
		/// </summary>
		IElement ResolveIterationElementTypeFromArrayInterface(ITypeElement type) {
			if (type == null)
				return null;
			ITypeParameterCollection typeParams = type.TypeParameters;
			if (typeParams == null || typeParams.Count == 0)
				return null;
			ITypeParameter typeParam = typeParams[0];
			ITypeReferenceExpression typeRef = typeParam.ActivatedType;
			return ResolveType(typeRef);
		}
		/// <summary>
		/// Pattern-based iteration: resolves the return type of a public parameterless
		/// GetEnumerator, then the type of that enumerator's Current property. A missing method, an
		/// unresolvable enumerator type or a missing Current each give null.
		/// </summary>
		IElement ResolveIterationElementTypeFromEnumerator(ITypeElement type) {
			if (type == null)
				return null;
			IMethodElement getEnumerator = type.FindMember("GetEnumerator", ElementFilters.PublicParameterLessMethod, true) as IMethodElement;
			if (getEnumerator == null)
				return null;
			ITypeElement enumerator = ResolveElementType(getEnumerator) as ITypeElement;
			if (enumerator == null)
				return null;
			IPropertyElement current = enumerator.FindMember("Current", ElementFilters.Property, true) as IPropertyElement;
			if (current == null)
				return null;
			return ResolveElementType(current);
		}
		/// <summary>
		/// Only variable declarations are handled, and a foreach iteration variable is tried before
		/// the initializer. A declaration without an initializer yields null.
		/// </summary>
		IElement ResolveImplicitVariableType(IElement element) {
			if (element == null)
				return null;
			IVariableDeclarationStatement variableDeclaration = element as IVariableDeclarationStatement;
			if (variableDeclaration == null)
				return null;
			IElement typeInsideForEach = ResolveImplicitVariableTypeInsideForEach(variableDeclaration);
			if (typeInsideForEach != null)
				return typeInsideForEach;
			IExpression initializer = variableDeclaration.Expression;
			if (initializer != null) {
				// With type inference switched off for this code, an inferred local is typed
				// System.Object whatever its initializer is.
				if (SourceModelUtils.IsInferOptionOff(element))
					return ResolveType(element, "System.Object");
				PrimitiveExpression primitive = initializer as PrimitiveExpression;
				// A bare null literal has no type of its own to infer from, so it also falls back
				// to System.Object.
				if (primitive != null && primitive.IsNullLiteral && primitive.PrimitiveType == PrimitiveType.@null)
					return ResolveType(primitive, "System.Object"); // 26042
				return ResolveExpression(initializer);
			}
			return null;
		}
		/// <summary>
		/// Gets the type of an untyped lambda parameter from lambda inference over the enclosing
		/// anonymous method. LambdaParameters maps parameter names to type references. A parameter
		/// that already has a Type yields null here.
		/// </summary>
		IElement ResolveImplicitLambdaParameterType(IElement element) {
			if (element == null)
				return null;
			ILambdaImplicitlyTypedParam implicitlyTypedParam = element as ILambdaImplicitlyTypedParam;
			if (implicitlyTypedParam == null)
				return null;
			IAnonymousMethodExpression method = implicitlyTypedParam.Parent as IAnonymousMethodExpression;
			if (method == null)
				return null;
			if (implicitlyTypedParam.Type != null)
				return null;
			LambdaInferenceResult result = ResolveLambdaExpression(method);
			if (result == null)
				return null;
			Hashtable parametersAndTypes = result.LambdaParameters;
			if (parametersAndTypes == null)
				return null;
			// A name missing from the table leaves typeExpr null, and ResolveType then returns
			// null.
			ITypeReferenceExpression typeExpr = parametersAndTypes[implicitlyTypedParam.Name] as ITypeReferenceExpression;
			return ResolveType(typeExpr);
		}
		/// <summary>
		/// Only identifiers sitting directly under an in, into or join-into clause are resolved,
		/// through the matching element in the query's translation. Everything else returns null.
		/// </summary>
		IElement ResolveQueryIdent(IElement element) {
			if (element == null)
				return null;
			IElement parent = element.Parent;
			if (parent == null)
				return null;
			if (!(parent is IInExpression) && !(parent is IIntoExpression) && !(parent is IJoinIntoExpression))
				return null;
			IElement member = FindElementInQueryTranslation(element);
			if (member == null)
				return null;
			return ResolveType(member);
		}
		/// <summary>
		/// Expressions resolve themselves through Resolve(this), which calls back into this
		/// resolver. Any other element is mapped to its declared type.
		/// </summary>
		IElement ResolveType(IElement element) {
			if (element == null)
				return null;
			IExpression expr = element as IExpression;
			if (expr != null) {
				return expr.Resolve(this);
			}
			return ResolveElementType(element);
		}
		/// <summary>
		/// Locates an element in the subtree of element by the source range of its first name, so a
		/// declaration can be found from a name position. Enumeration stops at the first match, and
		/// no match gives null.
		/// </summary>
		IElement FindChildByNameRange(IElement element, SourceRange nameRange) {
			if (element == null)
				return null;
			IElementFilter elementFilter = new PredicateElementFilter(
				delegate(IElement testElement) {
					if (testElement == null)
						return false;

					// The cast assumes every element's FirstNameRange is a SourceRange; equality
					// then compares ranges, not references.
					SourceRange range = (SourceRange)testElement.FirstNameRange;
					return range == nameRange;
				});
			IEnumerable<IElement> enumerator = SourceModelUtils.GetElementEnumerator(element, elementFilter);
			System.Collections.Generic.IEnumerator<IElement> iterator = enumerator.GetEnumerator();
			if (!iterator.MoveNext())
				return null;
			return iterator.Current;
		}
		/// <summary>
		/// Finds the first declaration of a type expression and turns it into a type only when it
		/// is a typedef field. Non-expressions and names without a declaration yield null.
		/// </summary>
		IElement ResolveTypeDefType(IElement type) {
			if (type == null)
				return null;
			IExpression typeExpr = type as IExpression;
			if (typeExpr == null)
				return null;
			IElement typeDef = FindFirstDeclaration(typeExpr);
			if (typeDef == null)
				return null;
			return ResolveTypeDefField(typeDef);
		}
		/// <summary>
		/// A typedef field is first turned into a synthesized class. If CreateTypeForTypeDef
		/// declines, the field's own declared type is used instead.
		/// </summary>
		IElement ResolveTypeDefField(IElement typeDef) {
			IFieldElement typeDefField = typeDef as IFieldElement;
			if (typeDefField == null)
				return null;
			if (!typeDefField.IsTypeDef)
				return null;
			IElement type = CreateTypeForTypeDef(typeDefField);
			if (type != null)
				return type;
			return ResolveElementType(typeDefField);
		}
		/// <summary>
		/// Synthesizes a lightweight class named after the typedef, with the aliased type as its
		/// primary ancestor. Base-type resolution therefore reaches the aliased type's members
		/// through this class. Fields that IsTypeDefDeclaration rejects give null.
		/// </summary>
		IElement CreateTypeForTypeDef(IFieldElement element) {
			if (element == null)
				return null;
			if (!IsTypeDefDeclaration(element))
				return null;
			LiteClassElement type = new LiteClassElement(element.Name);
			type.SetParent(element.Parent); // required for casting to struct
			LiteTypeReferenceExpression typeExpr = LiteModelUtils.CreateTypeReferenceExpression(element.Type) as LiteTypeReferenceExpression;
			if (typeExpr != null)
				type.SetPrimaryAncestor(typeExpr);
			return type;
		}
		#endregion
		/// <summary>
		/// Complex pointers, arrays and nullables are already types and come back unchanged.
		/// Constructors and destructors take their declaring type.
		/// </summary>
		IElement DoResolveElementType(IElement element) {
			// These known cases do not resolve any types
			if (IsComplexPointer(element) || IsArray(element) || IsNullable(element))
				return element;
			// Use constructor type as the element type
			IMethodElement methodElement = element as IMethodElement;
			if (methodElement != null) {
				if (methodElement.IsConstructor || methodElement.IsDestructor)
					return methodElement.ParentType;
			}
			// Resolve std
			IElement elementType = ResolveElementTypeDeclaration(element);
			// The element coming back as its own type counts as a failure, and null is returned so
			// callers do not loop on it.
			if (elementType == null)
				return null;
			// Failed to resolve
			if (elementType == element)
				return null;
			// Create fixed arrays
			elementType = ResolveFixedSizeBuffer(element, elementType);
			// Only a field result needs more work. For example, a name whose declared type is
			// itself a typedef field becomes a synthesized class.
			if (!(elementType is IFieldElement))
				return elementType;
			// Resolve typedef
			IElement type = CreateTypeForTypeDef(elementType as IFieldElement);
			if (type != null) // #native.typedef
				return type;
			// Any other field is resolved again, following a chain of field-typed declarations
			// until something that is not a field appears.
			return DoResolveElementType(elementType);
		}
		/// <summary>
		/// For a fixed-size buffer, the resolved type is wrapped in a new type reference created
		/// with flags (true, false); other elements keep type unchanged. An element that is both a
		/// field and a declaration statement takes the statement's flag, since that check runs
		/// last.
		/// </summary>
		IElement ResolveFixedSizeBuffer(IElement element, IElement type) {
			bool isFixedBuffer = false;
			IFieldElement fieldElement = element as IFieldElement;
			if (fieldElement != null)
				isFixedBuffer = fieldElement.IsFixedSizeBuffer;
			IVariableDeclarationStatement variableDeclaration = element as IVariableDeclarationStatement;
			if (variableDeclaration != null)
				isFixedBuffer = variableDeclaration.IsFixedSizeBuffer;
			if (isFixedBuffer)
				return LiteModelUtils.CreateTypeReferenceExpression(type, true, false);
			return type;
		}
		/// <summary>
		/// Memoizes DoResolveElementType per element, or computes directly when no resolving cache
		/// exists. The entry is written before resolution starts. A re-entrant request for the same
		/// element during its own resolution therefore finds the placeholder instead of recursing
		/// without end.
		/// </summary>
		IElement ResolveElementTypeInternal(IElement element) {
			IResolvingCache cache = GetResolvingCache();
			if (cache == null)
				return DoResolveElementType(element);
			if (cache.ContainsElementType(element))
				return cache.GetElementType(element);
			IElement result = null;
			cache.AddElementType(element, result);
			try {
				result = DoResolveElementType(element);
			}
			finally {
				// Runs in finally, so an exception still leaves an entry, holding whatever result
				// had been reached at that point.
				cache.AddElementType(element, result);
			}
			return result;
		}
		/// <summary>
		/// Looks up the LINQ to XML type by full name from start; null when it cannot be found or
		/// is not a type.
		/// </summary>
		ITypeElement ResolveSystemXElement(IElement start) {
			return ResolveType(start, "System.Xml.Linq.XElement") as ITypeElement;
		}
		ITypeElement ResolveSystemXDocument(IElement start) {
			return ResolveType(start, "System.Xml.Linq.XDocument") as ITypeElement;
		}
		ITypeElement ResolveXNamespace(IElement start) {
			return ResolveType(start, "System.Xml.Linq.XNamespace") as ITypeElement;
		}
		/// <summary>
		/// Builds the activated type IEnumerable&lt;XElement&gt; from the generic IEnumerable and
		/// XElement. Returns null when no element builder exists for start, or when either type or
		/// the type reference cannot be obtained.
		/// </summary>
		ITypeElement ResolveSystemIEnumerableOfXElement(IElement start) {
			ElementBuilder elementBuilder = ParserServices.GetElementBuilder(start);
			if (elementBuilder == null)
				return null;

			ITypeElement xEnumerable = ResolveSystemGenericIEnumerable(start);
			if (xEnumerable == null)
				return null;
			ITypeElement xElement = ResolveSystemXElement(start);
			if (xElement == null)
				return null;

			ITypeReferenceExpression typeReference = LiteModelUtils.CreateTypeReferenceExpression(xElement);
			if (typeReference == null)
				return null;

			ITypeReferenceExpressionCollectionImpl collection = new ITypeReferenceExpressionCollectionImpl();
			collection.Add(typeReference);

			return GenericElementActivator.ActivateGenericElementIfNeeded(xEnumerable, collection) as ITypeElement;
		}
		/// <summary>
		/// Matches only a namespace named System that comes from a referenced assembly, never one
		/// declared in source.
		/// </summary>
		bool IsSystemNamespace(IElement element) {
			if (element == null)
				return false;
			if (element.ElementType != LanguageElementType.Namespace)
				return false;
			if (!element.InReferencedAssembly || element.Name != "System")
				return false;
			return true;
		}
		/// <summary>
		/// Requires the simple name to match, the type to come from a referenced assembly, and its
		/// parent to be the System namespace. A source class named Object therefore never counts as
		/// System.Object.
		/// </summary>
		bool IsCoreType(ITypeElement type, string typeName) {
			if (type == null)
				return false;
			if (!type.InReferencedAssembly || type.Name != typeName)
				return false;
			return IsSystemNamespace(type.Parent);
		}
		bool IsSystemObject(ITypeElement type) {
			return IsCoreType(type, "Object");
		}
		bool IsSystemDelegate(ITypeElement type) {
			return IsCoreType(type, "Delegate");
		}
		bool IsSystemMulticastDelegate(ITypeElement type) {
			return IsCoreType(type, "MulticastDelegate");
		}
		/// <summary>
		/// Returns the parent reference only when start is its qualifier. For a.b, start a gives
		/// a.b, while start b gives null because b is not the Source.
		/// </summary>
		IReferenceExpression GetParentReferenceExpression(IElement start) {
			if (start == null)
				return null;
			IReferenceExpression parentReference = start.Parent as IReferenceExpression;
			if (parentReference == null || parentReference.Source != start)
				return null;
			return parentReference;
		}
		/// <summary>
		/// Only fields and variable declarations can be const; any other element kind is false.
		/// </summary>
		bool IsConst(IElement element) {
			if (element == null)
				return false;
			if (element is IFieldElement)
				return ((IFieldElement)element).IsConst;
			if (element is IVariableDeclarationStatement)
				return ((IVariableDeclarationStatement)element).IsConst;
			return false;
		}
		/// <summary>
		/// True when any element can be reached through a type name: a static member, an enum
		/// element, a constant or a nested type declaration. An empty or null collection gives
		/// false.
		/// </summary>
		private bool ContainsTypeAccessedElement(IElementCollection elements) {
			if (elements == null)
				return false;
			int count = elements.Count;
			for (int i = 0; i < count; i++) {
				if (LiteModelUtils.IsStaticMember(elements[i]) || LiteModelUtils.IsEnumElement(elements[i]) || IsConst(elements[i]) || LiteModelUtils.IsTypeDeclaration(elements[i]))
					return true;
			}
			return false;
		}
		/// <summary>
		/// Maps each implicit local declaration to the member that contains it. Non-locals,
		/// explicit locals and locals without a parent member are dropped. The result can be empty,
		/// and it is null only for null input.
		/// </summary>
		private IElementCollection GetMembersFromImplicitVariables(IElementCollection elements) {
			if (elements == null)
				return null;
			else {
				IElementCollection res = new IElementCollection();
				int count = elements.Count;
				for (int i = 0; i < count; i++) {
					IElement element = elements[i];
					if (elements[i] is ILocalDeclaration) {
						ILocalDeclaration variable = (ILocalDeclaration)element;
						if (variable.IsImplicit) {
							IMemberElement member = variable.ParentMember;
							if (member != null)
								res.Add(member);
						}
					}
				}
				return res;
			}
		}
		/// <summary>
		/// Resolves a dotted name as one full name first. Otherwise it walks segments: for A.B.C it
		/// tries A, then GetFullName of A and B, and when a prefix is not found by full name, looks
		/// the fragment up among the declarations of the previous segment's element. The first
		/// segment has no such element, so it is looked up with a null context.
		/// </summary>
		ArrayList ResolveUsingFullName(IElement start, string fullName) {
			if (fullName == null || fullName == string.Empty)
				return null;

			ArrayList res = new ArrayList();
			IElement element = FindElementByFullName(start, fullName);
			if (element != null) {
				res.Add(element);
				return res;
			}
			string[] splitedName = fullName.Split('.');
			string cuttedFullName = string.Empty;
			IElement member = null;
			for (int i = 0; i < splitedName.Length; i++) {
				string fragment = CutFullName(start, splitedName[i]);
				if (i == 0)
					cuttedFullName = fragment;
				else
					cuttedFullName = GetFullName(cuttedFullName, fragment);
				element = FindElementByFullName(start, cuttedFullName);
				if (element != null) {
					member = element;
					continue;
				}
				IElementCollection elements = FindDeclarationsInContext(member, start as IExpression, null, fragment);
				if (elements != null && elements.Count > 0) {
					member = elements[0];
					continue;
				}
				// Any unresolved segment abandons the whole name, and the caller then gets an
				// empty list, not null.
				member = null;
				break;
			}
			if (member != null)
				res.Add(member);
			return res;
		}
		/// <summary>
		/// A member hides its base member if it is marked new. It also hides one when the base
		/// member is virtual and this member is neither virtual, abstract nor override, which is
		/// implicit hiding.
		/// </summary>
		bool IsNewMember(IMemberElement target) {
			if (target == null)
				return false;
			if (target.IsNew)
				return true;
			bool hasVirtualModifier = ParserServices.CheckBaseMemberVirtualModifier(target);
			return hasVirtualModifier && (!target.IsVirtual && !target.IsAbstract && !target.IsOverride);
		}
		IMemberElement GetBaseMember(ITypeElement type, IMemberElement target) {
			// Each query starts with a fresh visited set, so results from one search never
			// suppress types in another.
			Hashtable types = new Hashtable();
			return GetBaseMember(types, type, target);
		}
		/// <summary>
		/// Depth-first over base types, visiting each base once. An abstract or virtual match is
		/// returned, and a hiding match abandons that branch. A plain non-virtual match falls
		/// through to search deeper bases for the member it may itself override.
		/// </summary>
		IMemberElement GetBaseMember(Hashtable types, ITypeElement type, IMemberElement target) {
			ITypeElement[] baseTypes = ResolveBaseTypes(type);
			if (baseTypes == null || baseTypes.Length == 0)
				return null;
            
			IMemberElement element = null;
			foreach (ITypeElement baseType in baseTypes) {
				if (types.ContainsKey(baseType))
					continue;
				types.Add(baseType, baseType);
				element = FindBaseMemberDeclaration(baseType, target) as IMemberElement;
				if (element != null) {
					if (element.IsAbstract || CheckBaseMemberVirtualModifier(element)) 
						return element;
					if (IsNewMember(element))
						continue;
				}
				element = GetBaseMember(types, baseType, target);
				if (element != null)
					return element;
			}

			return null;
		}
		/// <summary>
		/// A type counts as native unmanaged when it belongs to a project, its language lacks
		/// implicit pointers, and it is none of the ref or value class or struct kinds. A type
		/// without a project gives false.
		/// </summary>
		bool IsNativeUnmanagedType(ITypeElement type) {
			if (type == null)
				return false;
			IProjectElement project = type.Project;
			if (project == null)
				return false;
			if (ParserServices.SupportsImplicitPointers(type))
				return false;
			return !(type is IRefClassElement) && !(type is IRefStructElement) && !(type is IValueClassElement) &&
				!(type is IValueStructElement);
		}
		void ResolveSecondaryAncestors(List<ITypeElement> collector, ITypeElement type) {
			if (type == null)
				return;
			// Secondary ancestors that do not resolve to type elements are silently left out.
			ArrayList list = ResolveBaseTypesList(type, type.SecondaryAncestors);
			if (list == null || list.Count == 0)
				return;
			ITypeElement typeElement;
			foreach (IElement baseTypeElement in list) {
				typeElement = baseTypeElement as ITypeElement;
				if (typeElement != null)
					collector.Add(typeElement);
			}
		}
		/// <summary>
		/// Computes the direct base types, with null and System.Object having none. An enum's only
		/// base is System.Enum. A delegate gets MulticastDelegate, MulticastDelegate gets Delegate,
		/// and Delegate itself takes the normal path below.
		/// </summary>
		ITypeElement[] ResolveBaseTypesInternal(ITypeElement type) {
			if (type == null)
				return new ITypeElement[0];
			if (IsSystemObject(type))
				return new ITypeElement[0];
			List<ITypeElement> collector = new List<ITypeElement>();
			
			// Resolve System.Enum 
			if (type is IEnumerationElement) {
				ITypeElement elem = ResolveSystemEnumType(type);
				if (elem != null)
					collector.Add(elem);
				return collector.ToArray();
			}
            
			// Resolve System.MulticastDelegate
			if (type is IDelegateElement && !IsSystemDelegate(type)) {
				// 50008
				ITypeElement elem = null;
				if (IsSystemMulticastDelegate(type))
					elem = ResolveSystemDelegateType(type);
				else
					elem = ResolveSystemMultiCastDelegateType(type);
				if (elem != null)
					collector.Add(elem);
				return collector.ToArray();
			}

			// Resolve primary ancestor
			ITypeReferenceExpression primaryAncestor = type.PrimaryAncestor;
			// The primary ancestor is appended before secondary ancestors, so a resolved class
			// base leads the list.
			if (primaryAncestor != null) {
				ITypeElement typeElement = ResolveExpression(primaryAncestor) as ITypeElement;
				if (typeElement != null)
					collector.Add(typeElement);
			}

			// Resolve secondary ancestors
			ResolveSecondaryAncestors(collector, type);

			// Resolve System.Object
			if (!ContainsNonInterfaceTypes(collector) && !(type is IInterfaceElement)) { // pure interface or nothing else
				// When only interfaces or nothing were found, a native unmanaged type has no
				// implicit base and gets an empty array, dropping any collected interfaces.
				if (IsNativeUnmanagedType(type))
					return new ITypeElement[0];
				ITypeElement elem = null;
				// Otherwise a struct gets System.ValueType and anything else System.Object,
				// inserted at index 0 so the implicit class base comes first.
				if (type is IStructElement)
					elem = ResolveSystemValueType(type);
				else
					elem = ResolveSystemObject(type);
				if (elem != null)
					collector.Insert(0, elem);
			}
			// Interfaces also get System.Object first, in addition to any base interfaces.
			if (type is IInterfaceElement) {
				ITypeElement elem = ResolveSystemObject(type);
				if (elem != null)
					collector.Insert(0, elem);
			}
			return collector.ToArray();
		}
		/// <summary>
		/// Null means "not cached": no cache table, no entry, or an entry that is not a type array.
		/// A null type gives an empty array, which callers treat as already resolved with no bases.
		/// </summary>
		ITypeElement[] GetBaseTypesFromCache(ITypeElement type) {
			lock (this) {
				if (type == null)
					return new ITypeElement[0];
				if (_BaseTypesCache == null)
					return null;
				object item = _BaseTypesCache[type];

				ITypeElement[] result = item as ITypeElement[];
				return result;
			}
		}

		/// <summary>
		/// The first stored list for a type wins and later ones are ignored; nothing is stored when
		/// the cache table is absent.
		/// </summary>
		void AddToBaseTypesCache(ITypeElement type, ITypeElement[] baseTypes) {
			lock (this) {
				if (type == null)
					return;
				if (_BaseTypesCache == null)
					return;
				if (_BaseTypesCache.ContainsKey(type))
					return;
				_BaseTypesCache.Add(type, baseTypes);
			}
		}
		/// <summary>
		/// Collects transitive base types in pre-order discovery order. The hash stops duplicates
		/// and cycles, and null bases are skipped. Any base that is startType, or shares its
		/// reference or generic template, is skipped, so a type never appears among its own bases.
		/// </summary>
		void ResolveAllBaseTypes(ArrayList result, Hashtable hash, ITypeElement type, ITypeElement startType) {
			if (hash == null || result == null || type == null || startType == null)
				return;

			ITypeElement[] baseTypes = ResolveBaseTypes(type);
			int count = baseTypes.Length;
			for (int i = 0; i < count; i++) {
				ITypeElement item = baseTypes[i];
				if (item == null)
					continue;
				if (!LiteTypeElement.CheckSameTypeReferenceOrGenericTemplate(item, startType) && !hash.ContainsKey(item)) {
					hash.Add(item, item);
					result.Add(item);
					ResolveAllBaseTypes(result, hash, item, startType);
				}				
			}
		}
		void ResolveAllBaseTypes(ArrayList result, Hashtable hash, ITypeElement type) {
			// The type to exclude is the one GetParentOrCurrentType derives from the starting
			// type.
			ITypeElement startType = GetParentOrCurrentType(type);
			ResolveAllBaseTypes(result, hash, type, startType);
		}
		/// <summary>
		/// Convenience overload with overload resolution and extension-method checking both off.
		/// </summary>
		IElementCollection FilterMembers(IElement start, IElementCollection members, IExpressionCollection arguments, bool filterByArguments) {
			return FilterMembers(start, members, arguments, filterByArguments, false);
		}
		IElementCollection FilterMembers(IElement start, IElementCollection members, IExpressionCollection arguments, bool filterByArguments, bool skipOverloadResolution) {
			return FilterMembers(start, members, arguments, filterByArguments, skipOverloadResolution, false);
		}
		/// <summary>
		/// Filters members by how well their parameters fit arguments. Unresolved arguments are
		/// allowed only when filterByArguments is set.
		/// </summary>
		IElementCollection FilterMembers(IElement start, IElementCollection members, IExpressionCollection arguments, bool filterByArguments, bool skipOverloadResolution, bool checkExtensionMethod) {
			IElementCollectionFilter filter = ElementFilters.Method;
			filter = new MemberWithParametersFilter(this, arguments, true) { SkipOverloadResolution = skipOverloadResolution, CheckExtensionMethod = checkExtensionMethod, ArgumentCanBeUnresolved = filterByArguments };
			IElementCollection methods = filter.Apply(members);
			if (methods == null || methods.Count == 0) {
				// Visual Basic uses the same parentheses for calls and indexing. When no method
				// fits, items(0) may therefore index the value of a parameterless member.
				if (ParserServices.IsInVisualBasic(start)) {
					if (filterByArguments) {
						return FilterMembersWithIndexersType(members, arguments);						
					}
				}
			}
			return methods;
		}
		/// <summary>
		/// Qualifies only a member without parameters whose resolved type has an indexer accepting
		/// the arguments.
		/// </summary>
		bool IsMemberWithIndexerType(IElement member, IExpressionCollection arguments) {
			if (member == null)
				return false;
			IWithParameters withParams = member as IWithParameters;
			if (withParams != null && withParams.Parameters != null && withParams.Parameters.Count > 0)
				return false;
			IElement memberType = ResolveElementType(member);
			if (memberType == null)
				return false;
			IElement indexerType = FindIndexerDeclaration(memberType, arguments);
			if (indexerType == null)
				return false;
			return true;
		}
		/// <summary>
		/// Keeps members usable as indexable values; null or empty input returns the shared empty
		/// collection.
		/// </summary>
		IElementCollection FilterMembersWithIndexersType(IElementCollection members, IExpressionCollection arguments) {
			if (members == null || members.Count == 0)
				return IElementCollection.Empty;
			IElementCollection result = new IElementCollection();
			foreach (IElement element in members) {
				if (IsMemberWithIndexerType(element, arguments))
					result.Add(element);
			}
			return result;
		}
		/// <summary>
		/// Follows BaseType while it is still an array type and returns the last array-typed
		/// reference reached. Input that is not an array type yields null.
		/// </summary>
		ITypeReferenceExpression GetTopArrayTypeReferenceExpression(ITypeReferenceExpression typeRef) {
			if (typeRef == null || !typeRef.IsArrayType)
				return null;
			ITypeReferenceExpression baseType = typeRef.BaseType;
			ITypeReferenceExpression topArrayType = typeRef;
			while (baseType != null && baseType.IsArrayType) {
				topArrayType = baseType;
				baseType = baseType.BaseType;
			}
			return topArrayType;
		}
		/// <summary>
		/// Argument count must equal that reference's Rank, and every argument must convert to
		/// System.Int32. Rank 2 with (i, j) both int passes; rank 2 with a single argument fails.
		/// </summary>
		bool IsArrayIndexer(ITypeReferenceExpression typeRef, IExpressionCollection arguments) {
			ITypeReferenceExpression topArrayType = GetTopArrayTypeReferenceExpression(typeRef);
			if (topArrayType == null)
				return false;
			if (arguments == null || arguments.Count != topArrayType.Rank)
				return false;
			foreach (IExpression argument in arguments) {
				IElement argumentType = ResolveType(argument);
				IElement intType = ResolveCoreType(argument, "System.Int32");
				if (!TypeComparer.HasConversion(this, intType, argumentType, argument, TypeConversionMode.AllConversions))
					return false;
			}
			return true;
		}
		/// <summary>
		/// True at the first element that is not an interface; null or empty lists give false.
		/// </summary>
		bool ContainsNonInterfaceTypes(List<ITypeElement> types) {
			if (types == null || types.Count == 0)
				return false;
			int count = types.Count;
			for (int i = 0; i < count; i++)
				if (!(types[i] is IInterfaceElement))
					return true;
			return false;
		}
		ITypeElement GetParentType(IElement element) {
			return FindParentType(element);
		}
		/// <summary>
		/// True for the name in a named attribute argument such as Name = value inside an
		/// attribute: the expression must be the initializer's left side within an attribute
		/// expression.
		/// </summary>
		bool IsAttributeInitializerLeft(IExpression expression) {
			if (expression == null)
				return false;
			IAttributeVariableInitializer initializer = ((IElement)expression).GetParent(LanguageElementType.AttributeInitializer) as IAttributeVariableInitializer;
			if (initializer == null)
				return false;
			if (initializer.LeftSide != expression)
				return false;
			return (((IElement)expression).GetParent(LanguageElementType.AttributeExpression) != null);
		}
		/// <summary>
		/// Same check for an assignment expression whose left side is this expression, inside an
		/// attribute expression.
		/// </summary>
		bool IsAttributeAssignmentLeft(IExpression expression) {
			if (expression == null)
				return false;
			IAssignmentExpression assignment = ((IElement)expression).GetParent(LanguageElementType.Assignment) as IAssignmentExpression;
			if (assignment == null)
				return false;
			if (assignment.LeftSide != expression)
				return false;
			return (((IElement)expression).GetParent(LanguageElementType.AttributeExpression) != null);
		}
		/// <summary>
		/// Calling through a delegate gives the delegate's Type resolved. A source that does not
		/// resolve to a delegate gives null.
		/// </summary>
		IElement ResolveDelegateMethodCallType(IExpression source) {
			if (source == null)
				return null;
			IElement sourceElement = ResolveExpression(source);
			IDelegateElement delegateElement = sourceElement as IDelegateElement;
			if (delegateElement != null)
				return ResolveType(delegateElement.Type);
			return null;
		}
		/// <summary>
		/// Depth-first, pre-order collection of every local declaration under element, plus a
		/// method's implicit variable when it has one.
		/// </summary>
		void GetLocalDeclarations(IElement element, IElementCollection result) {
			if (element == null)
				return;

			if (element is IMethodElement) {
				IMethodElement methodElement = (IMethodElement)element;
				if (methodElement.HasImplicitVariable) {
					result.Add(methodElement.ImplicitVariable);
				}
			}
			IEnumerable<IElement> enumerator = element.AllChildren;
			if (enumerator == null)
				return;
			foreach (IElement child in enumerator) {
				if (ElementFilters.IsLocal(child))
					result.Add(child);
				GetLocalDeclarations(child, result);
			}
		}
		/// <summary>
		/// Builds the lookup once per key, honoring the language's case sensitivity for name
		/// matching.
		/// </summary>
		LocalDeclarationCache CreateLocalDeclarationCache(IElement key) {
			if (key == null)
				return null;
			IElementCollection values = new IElementCollection();
			GetLocalDeclarations(key, values);
			return new LocalDeclarationCache(values, IsLanguageCaseSensitive(key));
		}
		/// <summary>
		/// An enclosing HTML attribute wins. Otherwise it climbs through enclosing fields and
		/// external fields to the first one marked as an ASPX tag, skipping fields that are not.
		/// </summary>
		IElement GetParentAspxVariableOrHtmlAttribute(IElement start) {
			if (start == null)
				return null;
			HtmlAttribute htmlAttribute = start.GetParent(LanguageElementType.Attribute) as HtmlAttribute;
			if (htmlAttribute != null)
				return htmlAttribute;
			IBaseVariable parent = start.GetParent(LanguageElementType.Field, LanguageElementType.ExternalField) as IBaseVariable;
			while (parent != null) {
				if (parent.IsAspxTag)
					return parent;
				parent = parent.GetParent(LanguageElementType.Field, LanguageElementType.ExternalField) as IBaseVariable;
			}
			return null;
		}
		/// <summary>
		/// The cache key is the enclosing property, else method, else event, else the ASPX or HTML
		/// container. Code outside all of these gets null.
		/// </summary>
		LocalDeclarationCache GetLocalDeclarationCache(IElement start) {
			lock (this) {
				if (start == null)
					return null;
				IElement key = start.ParentProperty;
				if (key == null)
					key = start.ParentMethod;
				if (key == null)
					key = start.ParentEvent;
				if (key == null) {
					IElement htmlAttributeOrAspxVariable = GetParentAspxVariableOrHtmlAttribute(start);
					if (htmlAttributeOrAspxVariable != null)
						key = htmlAttributeOrAspxVariable;
				}
				if (key == null)
					return null;
				if (_LocalDeclarationCaches == null)
					return null;
				LocalDeclarationCache result = null;
				// Built on first request and stored, so later lookups under the same key share one
				// instance while the table lives.
				if (!_LocalDeclarationCaches.ContainsKey(key)) {
					result = CreateLocalDeclarationCache(key);
					_LocalDeclarationCaches.Add(key, result);
				}
				return (LocalDeclarationCache)_LocalDeclarationCaches[key];
			}
		}
		/// <summary>
		/// Finds declarations for a qualified expression and, for members, widens them to nested or
		/// inherited ones. Plain variables, and variable declarations that are not implicit, are
		/// returned as found.
		/// </summary>
		IElementCollection FindInstanceMemberDeclarations(IExpression element, IExpressionCollection arguments, bool searchOnlyInCurrentClass, bool filterByArguments) {
			IElementCollection declarations = FindDeclarationForQualifiedExpression(element, arguments, filterByArguments, false);
			if (declarations == null || declarations.Count == 0)
				return null;
			IElement first = declarations[0];
			string name = first.Name;
			// Name and owner type come from the first declaration before prototypes are added, and
			// they drive the base-type search below.
			ITypeElement ownerType = first.ParentType;

			if (first is IBaseVariable) { // 26390
				IVariableDeclarationStatement variable = first as IVariableDeclarationStatement;
				if (variable == null || !variable.IsImplicit)
					return declarations;
			}
			declarations = AddPrototypesIfNeeded(element, declarations); // #npp

			// Try to find nested members
			IElementCollection nestedMembers = GetMemberDeclarationsList(declarations);
			if (nestedMembers != null && nestedMembers.Count > 0)
				return nestedMembers;

			// Try to find inherited members
			if (!searchOnlyInCurrentClass) {
				Hashtable types = new Hashtable();
				bool bCanCheckInterfaces = CanCheckInterfaces(ownerType);
				// Interfaces join the base search only when CanCheckInterfaces allows it for the
				// owner type.
				return FindMethodDeclarationsInBaseTypes(types, element, ownerType, name, arguments, filterByArguments, bCanCheckInterfaces);
			}
			return null;
		}
		/// <summary>
		/// In languages with separate prototypes and implementations, each method is replaced by
		/// its prototypes when any are found. Other elements pass through in order.
		/// </summary>
		IElementCollection AddPrototypesIfNeeded(IElement start, IElementCollection declarations) {
			if (declarations == null)
				return null;
			if (!ParserServices.SupportsPrototypesAndImplementations(start))
				return declarations;
			IElementCollection result = new IElementCollection();
			foreach (IElement element in declarations) {
				IMethodElement method = element as IMethodElement;
				if (method != null) {
					IMethodPrototypeElement[] prototypes = FindPrototypes(method);
					if (prototypes != null)
						result.AddRange(prototypes);
					else
						result.Add(method);
				}
				else
					result.Add(element);
			}
			return result;
		}
		/// <summary>
		/// Null element gives null; otherwise delegates directly to FindExtensionMethods with the
		/// same flags.
		/// </summary>
		IElementCollection FindExtensionMethodDeclarations(IExpression element, IExpressionCollection arguments, bool filterByArguments, bool resolveMethodGroup) {
			if (element == null)
				return null;
			return FindExtensionMethods(element, arguments, filterByArguments, resolveMethodGroup);
		}
	}
}
