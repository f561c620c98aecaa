/*
 * Resolves parsed expressions to the elements that give their type or declaration, with one
 * Resolve overload per expression kind. Every overload, and most helpers, return null as soon as
 * an input or an intermediate result is missing. ResolveExpression is the common entry point: it
 * checks the resolving cache, then dispatches either to the element-reference overload or to
 * expression.Resolve(this), which calls back into these overloads. Cache keys come from the
 * expression itself or from a metadata signature. The nested ResolverDeclarationsCache and
 * LocalDeclarationCache keep name-to-declaration lookups grouped by scope, and the static helpers
 * build names and test visibility.
 */
namespace DevExpress.SolriNex.StructuralParser {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.IO;
	using System.Xml;
		using System.CodeDom.Compiler;
	using System.Text;
	using DevExpress.ZenmeRix.Extensions;
	using Diagnostics.General;
	using DevExpress.SolriNex.Common;

	public partial class SourceTreeResolver : ISourceTreeResolver {
		#region IAwaitExpression resolvers
		/// <summary>
		/// Resolves the awaited source to a type, which must be generic with exactly one type
		/// parameter, and returns that parameter's activated type resolved in turn. For example, a
		/// source whose type has one parameter activated as int resolves to int. A non-generic
		/// source type, or one with two parameters, gives null.
		/// </summary>
		public IElement Resolve(IAwaitExpression expression) {
			if(expression == null)
				return null;
			IExpression sourceExpression = expression.SourceExpression;
			if(sourceExpression == null)
				return null;
			ITypeElement retValTypeElement = sourceExpression.Resolve(this) as ITypeElement;
			if(retValTypeElement == null || !retValTypeElement.IsGeneric)
				return null;
			ITypeParameterCollection typeParameters = retValTypeElement.TypeParameters;
			if(typeParameters == null || typeParameters.Count != 1)
				return null;
			ITypeReferenceExpression typeReferenceExpression = typeParameters[0].ActivatedType;
			if(typeReferenceExpression == null)
				return null;
			return typeReferenceExpression.Resolve(this);
		}
		#endregion

		#region IExpression resolvers

		#region IMethodReferenceExpression
		/// <summary>
		/// An unqualified reference (no Source) is looked up by its own signature part through
		/// ResolveFirst. A qualified one takes the element type of its first declaration.
		/// </summary>
		public IElement Resolve(IMethodReferenceExpression expression) {
			if(expression == null)
				return null;
			IExpression parentReferenceExpression = expression.Source;
			if(parentReferenceExpression == null)
				return ResolveFirst(expression, LiteModelUtils.GetSignaturePart(expression));
			IElement parentDeclaration = FindFirstDeclaration(expression);
			return ResolveElementType(parentDeclaration);
		}
		#endregion

		#region IMethodCallExpressoin
		/// <summary>
		/// Resolves the type a call returns. Indexers, delegates, dynamic and late-bound targets
		/// can settle the result early; otherwise it comes from the first matching method, delegate
		/// or extension method, and then from a type-cast reading of the call.
		/// </summary>
		public IElement Resolve(IMethodCallExpression expression) {
			if(expression == null)
				return null;
			IExpression expressionSource = expression.Source;
			if(expressionSource == null)
				return null;
			IElement sourceDeclaration = null;
			IExpressionCollection args = expression.Arguments;
			IElementCollection declarations = null;
			// For reference sources, the first declaration found may decide the result before
			// overload lookup, unless it is an implicit variable. These declarations also seed
			// FindMethodOrDelegateDeclarations below.
			if(expressionSource is IMethodReferenceExpression || expressionSource is IElementReferenceExpression) {
				declarations = FindDeclarationForExpression(expressionSource, out sourceDeclaration);
				if (declarations != null && declarations.Count > 0) {
					IElement declaration = declarations[0];
					if (declaration != null && !IsImplicitVariable(declaration)) {
						IPropertyElement propElement = declaration as IPropertyElement;
						// An indexed property called with arguments yields the property's own
						// type.
						if(propElement != null && propElement.IsIndexed)
							return ResolveElementType(propElement);
						IElement elementType = ResolveElementType(declaration);
						// In Visual Basic, a member whose type has an indexer matching the
						// arguments (such as a property returning a list, called with an index)
						// resolves to that indexer's type.
						if (ParserServices.IsInVisualBasic(expression) && IsMemberWithIndexerType(declaration, args)) {
							IElement indexer = FindIndexerDeclaration(elementType, args);
							if(indexer != null)
								return ResolveElementType(indexer);
						}
						// Dynamic targets, and System.Object targets reached through a
						// late-binding reference, return that type unchanged, because no specific
						// overload can be chosen.
						if(elementType is IDynamicTypeElement)
							return elementType;
						if (elementType == ResolveSystemObject(expression) && LiteModelUtils.IsLateBindingReference(this, expressionSource))
							return elementType;
					}
				}
			}
			else {
				// Any other source, such as the result of another call, is resolved as an
				// expression first. An indexer on it that matches the arguments wins; after that,
				// a delegate's declared return type.
				sourceDeclaration = ResolveExpression(expressionSource);
				if(sourceDeclaration == null)
					return null;
				IElement indexer = FindIndexerDeclaration(sourceDeclaration, args);
				if(indexer != null)
					return ResolveElementType(indexer);
				IDelegateElement del = sourceDeclaration as IDelegateElement;
				if(del != null) {
					IElement anonymousMethodExpressionType = ResolveType(del.Type);
					if(anonymousMethodExpressionType != null)
						return anonymousMethodExpressionType;
				}
			}
			IElement resultDeclaration = null;
			// In the non-reference branch, declarations is still null here. Extension methods are
			// searched only when no method or delegate matched, and only if a source declaration
			// exists or the code is Visual Basic.
			declarations = FindMethodOrDelegateDeclarations(expression, declarations, args);
			if(declarations == null || declarations.Count == 0)
				if(sourceDeclaration != null || ParserServices.IsInVisualBasic(expression))
					declarations = FindExtensionMethodDeclarations(expressionSource as IMethodReferenceExpression, expression.Arguments, true, false);
			if(declarations != null && declarations.Count > 0)
				resultDeclaration = declarations[0];
			// A delegate chosen as the target goes through ResolveElementTypeInternal rather than
			// ResolveElementType.
			if (resultDeclaration is IDelegateElement)
				return ResolveElementTypeInternal(resultDeclaration);
			// With no declaration at all, the call may still be read as a type cast by
			// ResolveMethodCallTypeCast.
			if(resultDeclaration == null) {
				IElement castElement = ResolveMethodCallTypeCast(expression);
				if (castElement != null)
					return castElement;
			}
			return ResolveElementType(resultDeclaration);
		}
		#endregion

		#region IIsNotExpression
		/// <summary>
		/// An 'is not' expression is typed as the Boolean primitive, whatever its operands are.
		/// </summary>
		public IElement Resolve(IIsNotExpression expression) {
			if(expression == null)
				return null;
			return Resolve((IElement)expression, PrimitiveType.Boolean);
		}
		#endregion

		#region IMemberAccessExpression
		/// <summary>
		/// The search starts at the element's parent, so a statement passed in gets its enclosing
		/// statement, not itself.
		/// </summary>
		IElement GetParentStatement(IElement element) {
			if(element == null)
				return null;
			IElement parent = element.Parent;
			while(parent != null && !(parent is IStatement)) {
				parent = parent.Parent;
			}
			return parent;
		}
		/// <summary>
		/// Elements that end the upward search for an object initializer: statements, variables,
		/// anonymous methods and members.
		/// </summary>
		static bool IsCodeBlockElement(IElement element) {
			if(element == null)
				return false;
			return element is IStatement || element is IBaseVariable || element is IAnonymousMethodExpression || element is IMemberElement;
		}
		/// <summary>
		/// Returns the nearest enclosing object initializer. Code-block elements stop the search,
		/// so a lambda or statement between the expression and an outer initializer hides that
		/// initializer.
		/// </summary>
		static IObjectInitializerExpression GetParentObjectInitializerExpression(IExpression expression) {
			if(expression == null)
				return null;
			IElement child = expression;
			IElement parent = child.Parent;
			while(parent != null) {
				if(IsCodeBlockElement(parent))
					return null;
				if(parent is IObjectInitializerExpression) {
					return (IObjectInitializerExpression)parent;
				}
				child = parent;
				parent = child.Parent;
			}
			return null;
		}
		/// <summary>
		/// Resolves the implied target of a member access. Inside an object initializer, the target
		/// is the created type (for `New Foo With {.Bar = 1}` it is Foo). Otherwise the target
		/// comes from the enclosing With statement's expression.
		/// </summary>
		public IElement Resolve(IMemberAccessExpression expression) {
			if(expression == null)
				return null;
			IObjectInitializerExpression containingObjInitializerExpression = GetParentObjectInitializerExpression(expression);
			if(containingObjInitializerExpression != null) {
				IObjectCreationExpression parentObjCreationExpression = containingObjInitializerExpression.Parent as IObjectCreationExpression;
				if(parentObjCreationExpression != null && parentObjCreationExpression.ObjectType != null) {
					ITypeReferenceExpression typeRef = parentObjCreationExpression.ObjectType;
					return ResolveExpression(typeRef);
				}
			}
			IElement statementWith = expression.ParentWith;
			if(statementWith == null)
				return null;
			if(!(statementWith is IWithStatement))
				return null;
			IWithStatement withStatement = (IWithStatement)statementWith;
			IExpression withExpression = withStatement.Expression;
			if(withExpression == null)
				return null;
			// A member access inside the With statement's own expression cannot refer to that same
			// expression. In `With a` / `With .b`, `.b` is therefore resolved against the outer
			// `a`.
			if(expression.IsParentedBy(withExpression))
				withStatement = withStatement.GetParent(LanguageElementType.WithStatement) as IWithStatement;
			if(withStatement == null)
				return null;
			withExpression = withStatement.Expression;
			if(withExpression == null)
				return null;
			return ResolveExpression(withExpression);
		}
		#endregion

		#region IQueryExpression
		/// <summary>
		/// Queries resolve through their translated expression; a translation that is still a query
		/// expression gives null.
		/// </summary>
		public IElement Resolve(IQueryExpression expression) {
			if(expression == null)
				return null;
			IExpression typedTranslation = expression.Translation;
			if(typedTranslation == null)
				return null;
			if(typedTranslation is IQueryExpressionBase)
				return null;
			return ResolveExpression(typedTranslation);
		}
		#endregion

		#region IMemberInitializerExpression
		/// <summary>
		/// Takes the element type of the first declaration matching the initialized member.
		/// </summary>
		public IElement Resolve(IMemberInitializerExpression expression) {
			if(expression == null)
				return null;
			IElementCollection declarations = FindDeclarationForExpression(expression);
			if(declarations == null || declarations.Count == 0)
				return null;
			IElement foundDeclaration = declarations[0];
			return ResolveElementType(foundDeclaration);
		}
		#endregion

		#region IXmlNode
		public IElement Resolve(IXmlNode expression) {
			if(expression == null)
				return null;
			return ResolveSystemXElement(expression);
		}
		#endregion

		#region IXmlExpression
		/// <summary>
		/// An XML literal whose first child is a processing instruction is typed as XDocument; any
		/// other XML literal is typed as XElement.
		/// </summary>
		public IElement Resolve(IXmlExpression expression) {
			if(expression == null)
				return null;
			IElementCollection children = expression.Children;
			if(children != null && children.Count > 0) {
				XmlProcessingInstruction child = children[0] as XmlProcessingInstruction;
				if(child != null) {
					return ResolveSystemXDocument(expression);
				}
			}
			return ResolveSystemXElement(expression);
		}
		#endregion

		#region IXmlElementReferenceExpression
		/// <summary>
		/// XML axis element references yield a sequence of XElement; attribute references below
		/// yield string; GetXmlNamespace yields XNamespace.
		/// </summary>
		public IElement Resolve(IXmlElementReferenceExpression expression) {
			if(expression == null)
				return null;
			return ResolveSystemIEnumerableOfXElement(expression);
		}
		#endregion

		#region IXmlAttributeReferenceExpression
		public IElement Resolve(IXmlAttributeReferenceExpression expression) {
			if(expression == null)
				return null;
			return ResolveSystemString(expression);
		}
		#endregion

		#region IGetXmlNamespaceOperator
		public IElement Resolve(IGetXmlNamespaceOperator expression) {
			if(expression == null)
				return null;
			return ResolveXNamespace(expression);
		}
		#endregion
		#endregion

		#region Cache
		/// <summary>
		/// When metaDataInfo is present, the key is its FullSignature, so every expression naming
		/// the same metadata element shares one entry. Otherwise the key is the expression plus the
		/// resolveMethodGroup flag.
		/// </summary>
		bool ContainsResolvedElement(IResolvingCache cache, IExpression expression, bool resolveMethodGroup, ExpressionCacheInfo metaDataInfo) {
			if(cache == null || expression == null)
				return false;
			if(metaDataInfo != null)
				return cache.ContainsMetaDataElement(metaDataInfo.FullSignature);
			return cache.ContainsResolvedElement(expression, resolveMethodGroup);
		}
		/// <summary>
		/// Generic metadata entries are kept as templates, so on read they are activated again for
		/// the requesting expression's type arguments.
		/// </summary>
		IElement GetResolvedElement(IResolvingCache cache, IExpression expression, bool resolveMethodGroup, ExpressionCacheInfo metaDataInfo) {
			if(cache == null || expression == null)
				return null;
			if(metaDataInfo != null) {
				IElement retVal = cache.GetMetaDataElement(metaDataInfo.FullSignature);
				if(metaDataInfo.TypeRef.IsGeneric)
					retVal = DevExpress.SolriNex.StructuralParser.GenericElementActivator.ActivateGenericElementIfNeeded(this, retVal, expression);
				return retVal;
			}
			return cache.GetResolvedElement(expression, resolveMethodGroup);
		}
		/// <summary>
		/// Stores a generic result as its GenericTemplate so the shared signature entry holds no
		/// particular instantiation. For a type nested in generic outer classes, a signature
		/// without type arguments is rebuilt as assembly name plus signature with arguments. That
		/// rebuild changes metaDataInfo itself, so later calls with the same info object use the
		/// rebuilt key.
		/// </summary>
		void AddResolvedElement(IResolvingCache cache, IExpression expression, bool resolveMethodGroup, ExpressionCacheInfo metaDataInfo, IElement result) {
			if(cache == null || expression == null)
				return;
			if(metaDataInfo != null) {
				if(metaDataInfo.TypeRef.IsGeneric) {
					IGenericElement genericElement = result as IGenericElement;
					if(genericElement != null && genericElement.GenericTemplate != null)
						result = genericElement.GenericTemplate;
				}
				else if(LiteModelUtils.HasGenericOuterClasses(metaDataInfo.TypeRef) && !LiteModelUtils.SignatureContainsTypeArguments(metaDataInfo.FullSignature)) {
					metaDataInfo.FullSignature = metaDataInfo.AssemblyName + LiteModelUtils.GetSignatureWithTypeArguments(metaDataInfo.TypeRef);
				}
				cache.AddMetaDataElement(metaDataInfo.FullSignature, result);
			}
			else
				cache.AddResolvedElement(expression, result, resolveMethodGroup);
		}
		#endregion
		/// <summary>
		/// Element references, except extension element references, go through the overload that
		/// honours resolveMethodGroup; every other expression dispatches through
		/// expression.Resolve(this).
		/// </summary>
		IElement ResolveExpressionWithoutCache(IExpression expression, bool resolveMethodGroup) {
			if(expression == null)
				return null;
			if(expression is IElementReferenceExpression && ((IElementReferenceExpression)expression).ElementType != LanguageElementType.ExtensionElementReferenceExpression)
				return Resolve((IElementReferenceExpression)expression, resolveMethodGroup);
			return expression.Resolve(this);
		}
		public IElement ResolveExpression(IExpression expression) {
			return ResolveExpression(expression, true);
		}
		/// <summary>
		/// When profiling is on, the whole resolution runs inside a task that the outer finally
		/// ends even if resolution throws. Expressions implementing IHasResolvePoint skip the cache
		/// entirely.
		/// </summary>
		public IElement ResolveExpression(IExpression expression, bool resolveMethodGroup) {
			if(expression == null)
				return null;
			IProfilingTask task = null;
			if(ParserServices.ProfilingService.NeedProfileResolving) {
				string expressionName = expression.Name;
				string expressionText = expression.ToString();
				task = ParserServices.ProfilingService.StartTask(@"Resolving: " + expressionName + " " + expressionText);
			}
			try {
				IResolvingCache cache = GetResolvingCache();
				if(cache == null || expression is IHasResolvePoint)
					return ResolveExpressionWithoutCache(expression, resolveMethodGroup);
				ExpressionCacheInfo metaDataInfo = ExpressionCacheInfo.GetMetaDataTypeRef(expression);
				if(ContainsResolvedElement(cache, expression, resolveMethodGroup, metaDataInfo))
					return GetResolvedElement(cache, expression, resolveMethodGroup, metaDataInfo);
				// A null entry is stored before resolving, so a nested lookup of the same key
				// during resolution can find an entry. The finally block then replaces it with the
				// real result, or keeps null if resolution threw.
				IElement result = null;
				try {
					AddResolvedElement(cache, expression, resolveMethodGroup, metaDataInfo, result);
					result = ResolveExpressionWithoutCache(expression, resolveMethodGroup);
				}
				finally {
					AddResolvedElement(cache, expression, resolveMethodGroup, metaDataInfo, result);
				}
				return result;
			}
			finally {
				if(task != null)
					ParserServices.ProfilingService.EndTask(task);
			}
		}
		/// <summary>
		/// Messages are sent only while a profiling task is active.
		/// </summary>
		void LogMessage(IProfilingTask task, string msg) {
			if(task == null)
				return;
			Log.SendMsg(msg);
		}
		/// <summary>
		/// Builds a method group only when every declaration found is a method. For example, three
		/// declarations of which two are methods give null.
		/// </summary>
		IElement ResolveMethodGroupCore(IExpression expression) {
			if(expression == null)
				return null;
			IExpression expressionReference = LiteModelUtils.GetMethodGroupReference(expression);
			if(expressionReference == null)
				return null;
			IElementCollection declarations = FindDeclarationForExpression(expressionReference, false);
			if(declarations == null || declarations.Count == 0)
				return null;
			IElementCollection methods = ElementFilters.Method.Apply(declarations);
			if(methods == null || methods.Count == 0 || methods.Count != declarations.Count)
				return null;
			LiteMethodGroupElement retVal = new LiteMethodGroupElement();
			retVal.AddElements(methods);
			return retVal;
		}
		/// <summary>
		/// Same placeholder-then-result cache pattern as ResolveExpression, using the cache's
		/// separate method-group store.
		/// </summary>
		public IElement ResolveMethodGroup(IExpression expression) {
			if(expression == null)
				return null;
			IResolvingCache cache = GetResolvingCache();
			if(cache == null)
				return ResolveMethodGroupCore(expression);
			if(cache.ContainsResolvedMethodGroup(expression))
				return cache.GetResolvedMethodGroup(expression);
			IElement result = null;
			cache.AddResolvedMethodGroup(expression, result);
			try {
				result = ResolveMethodGroupCore(expression);
			}
			finally {
				cache.AddResolvedMethodGroup(expression, result);
			}
			return result;
		}
		/// <summary>
		/// Turns a nullable reference into System.Nullable activated with the reference's BaseType
		/// as its only type argument, e.g. Nullable&lt;int&gt; when BaseType is int.
		/// </summary>
		public IElement ResolveNullable(ITypeReferenceExpression typeRef) {
			if(typeRef == null || !typeRef.IsNullable)
				return null;
			ITypeElement nullableTypeElement = ResolveSystemNullable(typeRef);
			if(nullableTypeElement == null)
				return null;
			ITypeReferenceExpressionCollectionImpl typeArgs = new ITypeReferenceExpressionCollectionImpl();
			typeArgs.Add(typeRef.BaseType);
			return DevExpress.SolriNex.StructuralParser.GenericElementActivator.ActivateGenericElementIfNeeded(nullableTypeElement, typeArgs);
		}
		/// <summary>
		/// Matching is a plain suffix test on the symbol keys, so "Bar" matches both "Foo.Bar" and
		/// "FooBar". The method returns null when the model or symbol table is missing, and an
		/// empty list when nothing matches.
		/// </summary>
		public List<ITypeElement> FindTypesByPartialName(ProjectElement project, string typeName) {
			if(project == null || project.SourceModel == null || string.IsNullOrEmpty(typeName))
				return null;
			List<ITypeElement> results = new List<ITypeElement>();
			ProjectSourceModelCache cache = project.SourceModel;
			if(cache.ProjectSymbols == null)
				return null;
			IDictionaryEnumerator objEnumerator = cache.ProjectSymbols.GetEnumerator();
			while(objEnumerator.MoveNext()) {
				string sKey = objEnumerator.Key as string;
				ITypeElement value = objEnumerator.Value as ITypeElement;
				if(value != null)
					if(sKey.EndsWith(typeName))
						results.Add(value);
			}
			return results;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal static string FormAttributeName(IAttributeElement element) {
			return FormAttributeName(element, AttributeSyffixAppendOptions.AppendIfAbsent);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal static string FormAttributeName(IAttributeElement element, AttributeSyffixAppendOptions options) {
			if(element == null)
				return string.Empty;
			string retVal = element.Name;
			if(retVal == null || retVal.Length == 0)
				return null;
			if(retVal.StartsWith('@'.ToString()))
				retVal = SourceModelUtils.CleanUpName(retVal);
			else
				switch(options) {
					case AttributeSyffixAppendOptions.AppendIfAbsent:
						if(!retVal.ToLower().EndsWith("attribute"))
							retVal += "Attribute";
						break;
					case AttributeSyffixAppendOptions.Always:
						retVal += "Attribute";
						break;
				}
			return retVal;
		}
		public void SetResolvingCache(IResolvingCache cache) {
			_ResolvingCache = cache;
		}
		/// <summary>
		/// A cache set through SetResolvingCache takes precedence over the shared one from
		/// LiteModelUtils; setting null falls back to the shared one.
		/// </summary>
		public IResolvingCache GetResolvingCache() {
			if(_ResolvingCache != null)
				return _ResolvingCache;
			return LiteModelUtils.GetResolvingCache();
		}
		/// <summary>
		/// Namespaces are resolved by name. When the declaration found is a non-type member but
		/// IsTypeReference reports the element as a type reference, the element is resolved again
		/// as a type by name.
		/// </summary>
		public IElement GetDeclaration(IElement element) {
			if(element == null)
				return null;
			string signature = element.Name;
			if(element is INamespaceElement)
				return ResolveFirst(element, signature);
			IElement foundDeclaration = FindFirstElementDeclaration(element);
			if(ElementFilters.IsMember(foundDeclaration) && IsTypeReference(foundDeclaration, element) && !IsTypeDefDeclaration(foundDeclaration) && !(foundDeclaration is ITypeElement))
				foundDeclaration = ResolveType(element, signature);
			return foundDeclaration;
		}
		#region ISourceTreeResolver members
		/// <summary>
		/// Held through a WeakReference, so the resolver does not keep the project alive.
		/// </summary>
		public void SetActiveProject(IProjectElement project) {
			_ActiveProject = new WeakReference(project);
		}
		/// <summary>
		/// Created on first use, and the same instance is returned afterwards.
		/// </summary>
		IElement DynamicTypeElement {
			get {
				if(_DynamicTypeElement == null)
					_DynamicTypeElement = new LiteDynamicTypeElement();
				return _DynamicTypeElement;
			}
		}
		#endregion
		#region ISourceTreeResolver members
		public SourceTreeResolverOptions Options { get { return _Options; } }
		ISourceTreeResolverOptions ISourceTreeResolver.Options { get { return Options; } }
		public ISourceModelService SourceModelService { get { return _SourceModelService; } }
		public ILanguageService LanguageService { get { return _LanguageService; } }
		#endregion
		/// <summary>
		/// Two-level cache: a scope element maps to a HybridObjectStorage, which maps names to
		/// declaration collections. Lookups whose start has no scope always miss, and puts for them
		/// are dropped.
		/// </summary>
		private class ResolverDeclarationsCache {
			Hashtable _Cache;
			public ResolverDeclarationsCache() {
				_Cache = new Hashtable();
			}
			/// <summary>
			/// Case-insensitive matching applies only on reads; a null name is never found or
			/// stored.
			/// </summary>
			bool GetDeclarations(Hashtable cache, IElement scope, string name, bool ignoreCase, out IElementCollection declarations) {
				declarations = null;
				object scopeStorageObj = cache[scope];
				HybridObjectStorage scopeStorage = null;
				if(scopeStorageObj != null) {
					scopeStorage = (HybridObjectStorage)scopeStorageObj;
					string key = name;
					if(key != null && scopeStorage.Contains(key, ignoreCase)) {
						declarations = (IElementCollection)scopeStorage.Get(key, ignoreCase);
						return true;
					}
				}
				return false;
			}
			void PutDeclarations(Hashtable cache, IElement scope, string name, IElementCollection declarations) {
				object scopeStorageObj = cache[scope];
				HybridObjectStorage scopeStorage = null;
				if(scopeStorageObj != null)
					scopeStorage = (HybridObjectStorage)scopeStorageObj;
				if(scopeStorage == null) {
					scopeStorage = new HybridObjectStorage();
					cache.Add(scope, scopeStorage);
				}
				string key = name;
				if(key != null)
					scopeStorage.Add(key, declarations);
			}
			/// <summary>
			/// Scope is the parent type, else the parent namespace, else the file itself when its
			/// full name ends in "xaml" (compared in lowercase).
			/// </summary>
			IElement GetScope(IElement start) {
				IElement scope = start.ParentType;
				if(scope == null)
					scope = start.ParentNamespace;
				if(scope == null && start.FirstFile != null && start.FirstFile.FullName.ToLower().EndsWith("xaml"))
					scope = start.FirstFile;
				return scope;
			}
			public bool GetDeclarations(IElement start, string name, bool ignoreCase, out IElementCollection declarations) {
				declarations = null;
				IElement scope = GetScope(start);
				if(scope == null)
					return false;
				return GetDeclarations(_Cache, scope, name, ignoreCase, out declarations);
			}
			public void PutDeclarations(IElement start, string name, IElementCollection declarations) {
				IElement scope = GetScope(start);
				if(scope == null)
					return;
				PutDeclarations(_Cache, scope, name, declarations);
			}
			/// <summary>
			/// Clear also drops the table itself, not just its entries.
			/// </summary>
			public void Clear() {
				if(_Cache != null)
					_Cache.Clear();
				_Cache = null;
			}
		}
		/// <summary>
		/// Groups locals by signature part in a hashtable whose case sensitivity follows the
		/// constructor flag, keeping each name's locals in insertion order.
		/// </summary>
		private class LocalDeclarationCache {
			private Hashtable _Locals;
			public LocalDeclarationCache(IElementCollection locals, bool isCaseSensitive) {
				_Locals = HashtableUtils.CreateHashtable(isCaseSensitive);
				if(locals == null || locals.Count == 0)
					return;
				foreach(IElement local in locals) {
					AddLocal(local);
				}
			}
			/// <summary>
			/// Compares the starts of the first name ranges. A missing range counts as not after,
			/// so such locals stay candidates.
			/// </summary>
			bool StartsAfter(IElement declaration, IElement element) {
				if(declaration == null || element == null)
					return false;
				if(declaration.NameRanges == null || declaration.NameRanges.Count == 0)
					return false;
				if(element.NameRanges == null || element.NameRanges.Count == 0)
					return false;
				TextRange declarationRange = declaration.NameRanges[0];
				TextRange elementRange = element.NameRanges[0];
				SourcePoint declarationStart = (SourcePoint)declarationRange.Start;
				SourcePoint elementStart = (SourcePoint)elementRange.Start;
				return declarationStart > elementStart;
			}
			IElementCollection GetLocals(string name) {
				IElementCollection declarations = new IElementCollection();
				if(!_Locals.ContainsKey(name))
					return declarations;
				return _Locals[name] as IElementCollection;
			}
			/// <summary>
			/// Scans from the last added local backwards, skipping locals declared after start, and
			/// returns the first whose parent contains start. With two `i` in sibling loops and
			/// start in the first loop, the second `i` is skipped because it starts later, and the
			/// first `i` is returned.
			/// </summary>
			public IElement FindDeclaration(IElement start, string name) {
				IElementCollection locals = GetLocals(name);
				if(locals == null || locals.Count == 0)
					return null;
				int count = locals.Count;
				for(int idx = count - 1; idx >= 0; idx--) {
					IElement local = locals[idx];
					if(StartsAfter(local, start))
						continue;
					IElement parent = SourceModelUtils.GetParent(local);
					if(parent != null && start.IsParentedBy(parent))
						return local;
				}
				return null;
			}
			/// <summary>
			/// Locals without a signature part are ignored.
			/// </summary>
			public void AddLocal(IElement local) {
				string signature = LiteModelUtils.GetSignaturePart(local);
				if(signature == null)
					return;
				IElementCollection collection = null;
				if(_Locals.ContainsKey(signature)) {
					collection = _Locals[signature] as IElementCollection;
				}
				else {
					collection = new IElementCollection();
					_Locals.Add(signature, collection);
				}
				collection.Add(local);
			}
		}
		#region PRIVATE CLASSES
		/// <summary>
		/// Orders by optional-parameter count, fewest first; a null list sorts before any list.
		/// Counts 0 and 2 give a negative result.
		/// </summary>
		class OptionalParametersCountComparer : IComparer {
			public static readonly OptionalParametersCountComparer Default = new OptionalParametersCountComparer();
			public int Compare(object x, object y) {
				IElementCollection xOptParams = ParametersHelper.GetOptionalParameters(x as IWithParameters);
				IElementCollection yOptParams = ParametersHelper.GetOptionalParameters(y as IWithParameters);
				if(xOptParams == null && yOptParams == null)
					return 0;
				if(xOptParams == null)
					return -1;
				if(yOptParams == null)
					return 1;
				return Comparer.DefaultInvariant.Compare(xOptParams.Count, yOptParams.Count);
			}
		}
		#endregion

		/// <summary>
		/// A single part is returned unchanged, without ReplaceAccessOperators. Null or empty later
		/// parts are skipped with no dot added, so ("A", null, "B") gives "A.B".
		/// </summary>
		public static string GetFullName(params string[] parts) {
			if(parts == null || parts.Length == 0)
				return string.Empty;
			if(parts.Length == 1)
				return parts[0];
			StringBuilder builder = new StringBuilder();
			string part = parts[0];
			if(part != null && part.Length > 0)
				builder.Append(SourceModelUtils.ReplaceAccessOperators(part));
			for(int i = parts.Length, j = 1; j < i; j++) {
				string name = parts[j];
				if(name != null && name.Length > 0) {
					builder.Append(".");
					builder.Append(SourceModelUtils.ReplaceAccessOperators(name));
				}
			}
			return builder.ToString();
		}
		/// <summary>
		/// Returns the first project file whose name, without extension, equals name ignoring case.
		/// </summary>
		static ISourceFile FindFile(IProjectElement project, string name) {
			ISourceFileCollection files = project.GetAllFiles();
			if(files == null)
				return null;
			for(int i = files.Count, j = 0; j < i; j++) {
				ISourceFile file = files[j];
				string filename = Path.GetFileNameWithoutExtension(file.Name);
				if(string.Compare(filename, name, true) == 0) {
					return file;
				}
			}
			return null;
		}

		/// <summary>
		/// True if any string argument, once trimmed, starts with value followed by a comma. For
		/// value "Lib", "Lib, x" matches but "Lib" alone does not.
		/// </summary>
		static bool HasArgument(IAttributeElement attr, string value) {
			if(attr == null || attr.Arguments == null || string.IsNullOrEmpty(value))
				return false;
			for(int countArgs = (attr.Arguments).Count, arg = 0; arg < countArgs; arg++) {
				IPrimitiveExpression expr = attr.Arguments[arg] as IPrimitiveExpression;
				if(expr != null && expr.Value != null && (expr.PrimitiveType == PrimitiveType.String)) {
					string strExpr = (string)expr.Value;
					strExpr = strExpr.Trim();
					if(strExpr.StartsWith(value + ","))
						return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Namespaces and elements of the same project are visible. Members are visible when
		/// public, default or none, or internal with the project allowed to see internals.
		/// Everything else is not visible.
		/// </summary>
		public static bool IsVisibleFromImports(IProjectElement project, IElement element) {
			if(element == null)
				return false;
			if(element is INamespaceElement)
				return true;
			if(element.Project != null && element.Project == project)
				return true;
			IMemberElement memberElement = element as IMemberElement;
			if(memberElement != null) {
				return (memberElement.Visibility == MemberVisibility.Public || memberElement.Visibility == MemberVisibility.Default || memberElement.Visibility == MemberVisibility.None ||
					(memberElement.Visibility == MemberVisibility.Internal && InternalsAreVisibleToProject(element, project)));
			}
			return false;
		}

		/// <summary>
		/// Without a language service, nested search is assumed supported. Non-namespace elements
		/// always allow it; for namespaces it depends on the element's language.
		/// </summary>
		public static bool SupportsNestedSearch(IElement element) {
			if(element == null)
				return false;
			if(ParserServices.LanguageService == null)
				return true;
			string languageID = ParserServices.LanguageService.GetLanguageID(element);
			return !(element is INamespaceElement) || ParserServices.LanguageService.SupportsNestedNamespaceSearch(languageID);
		}
		/// <summary>
		/// False for non-references and for parts of a namespace reference. In Visual Basic it is
		/// true only when the parent is not itself a reference; in other languages it is always
		/// true otherwise.
		/// </summary>
		public static bool CheckSkipNamespaces(IElement element) {
			if(element == null)
				return false;
			IReferenceExpression reference = element as IReferenceExpression;
			if(reference == null)
				return false;
			if(reference.Parent is INamespaceReference)
				return false;
			if(ParserServices.IsInVisualBasic(element)) {
				IReferenceExpression parentReference = reference.Parent as IReferenceExpression;
				return (parentReference == null);
			}
			return true;
		}
		/// <summary>
		/// True only when the reference's parent is a method reference expression, i.e. it
		/// qualifies a method name.
		/// </summary>
		public static bool CheckTypesFirst(IElement element) {
			if(element == null)
				return false;
			IReferenceExpression reference = element as IReferenceExpression;
			if(reference == null)
				return false;
			if(reference.Parent is INamespaceReference)
				return false;
			IReferenceExpression parentReference = reference.Parent as IReferenceExpression;
			return parentReference is IMethodReferenceExpression;
		}
	}
}
