/*
 * Resolves elements of a parsed source model to their declarations: the indexer an indexing
 * expression reaches, the result type of a unary or binary operation, and the type, namespace or
 * member a simple name refers to. Name lookups walk outward step by step: the current type and its
 * bases, then enclosing types, then the namespace chain, then a file's default scope. For that
 * file scope, the ASPX page base type, the XAML base type and script files are tried in turn.
 * Full-name lookups share _FullNameCache under _FullNameCacheLock, and module lists are memoised
 * in the resolving cache. Lookups use the element's own project and fall back to the weakly held
 * active project.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.IO;

using DevExpress.SolriNex.Common;
using DevExpress.SolriNex.Common.Collections;
using EnvDTE;

#pragma warning disable 1591

namespace DevExpress.SolriNex.StructuralParser {
	public partial class SourceTreeResolver : ISourceTreeResolver {
		#region Consts

		private const string STR_Dot = ".";
		private const string STR_Char = "char";
		/// <summary>
		/// Used both to join a namespace name to a simple name and to trim the leading dot from a
		/// file extension.
		/// </summary>
		private const char CHAR_Dot = '.';
		private const char CHAR_At = '@';

		#endregion

		#region Fields

		/// <summary>
		/// Held weakly, so Target can become null once the project is collected. GetProject then
		/// returns null, and lookups that need a project give up.
		/// </summary>
		private WeakReference _ActiveProject;

		readonly SourceTreeResolverOptions _Options;
		readonly ISourceModelService _SourceModelService;
		readonly ILanguageService _LanguageService;
		/// <summary>
		/// Guards every read and write of _FullNameCache in FindElementByFullName, so concurrent
		/// resolves do not corrupt the Hashtable.
		/// </summary>
		readonly object _FullNameCacheLock = new object();
		Hashtable _BaseTypesCache;
		Hashtable _NamedArgumentsCache;
		Hashtable _LocalDeclarationCaches;
		Hashtable _ImplicitElements;
		/// <summary>
		/// When null, full-name lookups go straight to the project uncached. Null results are
		/// stored too, so a failed lookup is remembered and not repeated.
		/// </summary>
		Hashtable _FullNameCache;
		int _ResolveCounter;
		ResolverDeclarationsCache _DeclarationsCache;
		IElement _ElementDeclaration;
		IElement _DynamicTypeElement;
		IResolvingCache _ResolvingCache;

		#endregion

		#region Constructors

		/// <summary>
		/// Uses default options and the shared ParserServices source model and language services.
		/// </summary>
		public SourceTreeResolver()
			: this(SourceTreeResolverOptions.Default) {
		}

		public SourceTreeResolver(SourceTreeResolverOptions options)
			: this(options, ParserServices.SourceModelService, ParserServices.LanguageService) {
		}

		public SourceTreeResolver(SourceTreeResolverOptions options, ILanguageService languageService)
			: this(options, ParserServices.SourceModelService, languageService) {
		}

		/// <summary>
		/// All three dependencies are required and a null one throws ArgumentNullException naming
		/// the parameter. The chained constructors pass the ParserServices instances, so those must
		/// be non-null as well.
		/// </summary>
		public SourceTreeResolver(SourceTreeResolverOptions options, ISourceModelService sourceModelService, ILanguageService languageService) {
			if (options == null)
				throw new ArgumentNullException("options");

			if (sourceModelService == null)
				throw new ArgumentNullException("sourceModelService");

			if (languageService == null)
				throw new ArgumentNullException("languageService");

			_Options = options;
			_SourceModelService = sourceModelService;
			_LanguageService = languageService;
		}

		#endregion

		/// <summary>
		/// Resolves the indexed source expression first, then looks up the indexer on that
		/// declaration. A null expression, a null source or an unresolved source yields null.
		/// </summary>
		private IElement FindIndexerDeclaration(IIndexerExpression expression) {
			if (expression == null)
				return null;

			IExpression source = expression.Source;
			if (source == null)
				return null;

			IElement sourceDeclaration = ResolveExpression(source);
			if (sourceDeclaration == null)
				return null;

			return FindIndexerDeclaration(sourceDeclaration, expression.Arguments);
		}

		/// <summary>
		/// Checks run in order: array type reference, array type element, dynamic type, any other
		/// type. For example, with int[] a, a[0] resolves to the array's base type int. A dynamic
		/// source always yields the shared dynamic type element, whatever the arguments.
		/// </summary>
		private IElement FindIndexerDeclaration(IElement source, IExpressionCollection arguments) {
			if (source == null || arguments == null)
				return null;

			ITypeReferenceExpression arrayType = source as ITypeReferenceExpression;
			if (arrayType != null) {
				// Arguments that do not fit an array index give null here instead of falling
				// through to an indexer search on the type.
				if (!IsArrayIndexer(arrayType, arguments))
					return null;
				return ResolveExpression(arrayType.BaseType);
			}

			IArrayTypeElement arrayElement = source as IArrayTypeElement;
			if (arrayElement != null)
				return arrayElement.BaseType;

			if (source is IDynamicTypeElement)
				return this.DynamicTypeElement;

			ITypeElement typeElement = source as ITypeElement;
			if (typeElement != null)
				return FindIndexer(typeElement, arguments);

			return null;
		}

		private bool IsLanguageCaseSensitive(IElement element) {
			return LanguageService.IsLanguageCaseSensitive(element);
		}

		/// <summary>
		/// The project comes from GetProject, so an element without a project is named in the
		/// context of the active project.
		/// </summary>
		private string GetSimpleName(IElement element) {
			return LiteModelUtils.GetSimpleName(GetProject(element), element);
		}

		/// <summary>
		/// Elements that carry a resolve point are resolved from that point; all others are
		/// resolved from themselves.
		/// </summary>
		private IElement GetResolvePoint(IElement element) {
			IHasResolvePoint hasResolvePoint = element as IHasResolvePoint;
			if (hasResolvePoint != null)
				return hasResolvePoint.ResolvePoint;

			return element;
		}

		/// <summary>
		/// Keeps the leading run of characters the language service accepts as trailing identifier
		/// characters and stops at the first one it rejects. Null or empty input gives an empty
		/// string.
		/// </summary>
		private string CutFullName(IElement start, string name) {
			if (name == null || name.Length == 0)
				return string.Empty;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			for (int index = 0; index < name.Length; ++index) {
				char c = name[index];
				if (!LanguageService.IsTrailingIdentifierChar(c))
					break;
				sb.Append(c);
			}
			return sb.ToString();
		}

		/// <summary>
		/// True only for a type element that IsCoreType matches as the core String type; non-type
		/// elements give false.
		/// </summary>
		private bool IsSystemString(IElement type) {
			if (type == null)
				return false;

			ITypeElement typeElement = type as ITypeElement;
			if (typeElement == null)
				return false;

			return IsCoreType(typeElement, "String");
		}

		/// <summary>
		/// Operand types with no direct common type are retried through implicit conversions. Each
		/// implicit type of the first is paired with the original second type, then with each
		/// implicit type of the second. Last, the original first type is paired with each implicit
		/// type of the second. The first non-null choice wins, and null means no pairing worked.
		/// </summary>
		private IElement ChooseAppropriateImplicitType(IElement expression, IElement first, IElement second, IElement firstType, IElement secondType) {
			if (firstType == null || secondType == null)
				return null;

			IElementCollection implicitTypes1 = LiteModelUtils.GetImplicitTypes(this, firstType);
			IElementCollection implicitTypes2 = LiteModelUtils.GetImplicitTypes(this, secondType);

			if (implicitTypes1 != null) {
				foreach (IElement type1 in implicitTypes1) {
					IElement implicitType = ChooseAppropriateType(expression, first, second, type1, secondType);
					if (implicitType != null)
						return implicitType;

					if (implicitTypes2 != null) {
						foreach (IElement type2 in implicitTypes2) {
							implicitType = ChooseAppropriateType(expression, first, second, type1, type2);
							if (implicitType != null) {
								return implicitType;
							}
						}
					}
				}
			}

			if (implicitTypes2 != null) {
				foreach (IElement type2 in implicitTypes2) {
					IElement implicitType = ChooseAppropriateType(expression, first, second, firstType, type2);
					if (implicitType != null) {
						return implicitType;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Returns null only when no rule applies, which is the signal
		/// ChooseAppropriateImplicitType uses to try conversions. A missing operand type yields the
		/// other one. Two primitives go through primitive rules, any System.String operand wins,
		/// and two pointers give UIntPtr.
		/// </summary>
		private IElement ChooseAppropriateType(IElement expression, IElement first, IElement second, IElement firstType, IElement secondType) {
			if (firstType == null && secondType == null)
				return null;

			if (firstType == null)
				return secondType;

			if (secondType == null)
				return firstType;

			if (PrimitiveTypeUtils.IsPrimitiveType(firstType.FullName) && PrimitiveTypeUtils.IsPrimitiveType(secondType.FullName)) {
				// Object is only an initial value; every branch that does not return reassigns it
				// before Resolve.
				PrimitiveType type = PrimitiveType.Object;
				PrimitiveType firstPrimitiveType = PrimitiveTypeUtils.ToPrimitiveType(firstType);
				PrimitiveType secondPrimitiveType = PrimitiveTypeUtils.ToPrimitiveType(secondType);
				// Two DateTime operands give System.TimeSpan, resolved by name from the
				// expression's context, whatever the operator.
				if (firstPrimitiveType == PrimitiveType.DateTime && secondPrimitiveType == PrimitiveType.DateTime) {
					return ResolveType(expression, "System.TimeSpan");
				} else if (LanguageService == null) {
					type = PrimitiveTypeUtils.PromoteTypes(firstType, secondType);
				} else if (LanguageService.IsInVisualBasic(expression) && firstPrimitiveType == PrimitiveType.String && secondPrimitiveType == PrimitiveType.String) {
					type = PrimitiveType.String;
				} else {
					type = ParserServices.GetBinaryOperatorType(expression, firstPrimitiveType, secondPrimitiveType);
				}
				return Resolve(expression, type);
			}

			// Checked after the primitive branch, so only a non-primitive pairing such as String
			// with an object type reaches here.
			if (IsSystemString(firstType))
				return firstType;

			if (IsSystemString(secondType))
				return secondType;

			if (IsPointer(firstType) && IsPointer(secondType))
				return Resolve(expression, PrimitiveType.UIntPtr);

			return null;
		}

		/// <summary>
		/// Only type reference expressions can be pointers; type elements always give false.
		/// </summary>
		private bool IsPointer(IElement element) {
			if (element == null)
				return false;

			ITypeReferenceExpression typeRef = element as ITypeReferenceExpression;
			if (typeRef == null)
				return false;

			return typeRef.IsPointerType;
		}

		/// <summary>
		/// Unary counterpart of the binary chooser: a primitive operand is promoted by PromoteType
		/// and re-resolved, and any other type is returned unchanged.
		/// </summary>
		private IElement ChooseAppropriateType(IElement expression, IElement firstType) {
			if (firstType == null)
				return null;

			if (PrimitiveTypeUtils.IsPrimitiveType(firstType.FullName)) {
				PrimitiveType type = PrimitiveTypeUtils.PromoteType(firstType);
				return Resolve(expression, type);
			}
			return firstType;
		}

		/// <summary>
		/// Returns null when no AssemblyReferenceManager instance exists instead of throwing.
		/// </summary>
		private AssemblyReference GetAssembly(string path) {
			AssemblyReferenceManager manager = AssemblyReferenceManager.Instance;
			if (manager == null)
				return null;
			return manager.GetAssemblyReference(path);
		}

		private AssemblyReferenceCollection GetAllAssemblies() {
			AssemblyReferenceManager manager = AssemblyReferenceManager.Instance;
			if (manager == null)
				return null;
			AssemblyReferenceCollection assemblyReferences = manager.Assemblies;
			return assemblyReferences;
		}

		/// <summary>
		/// The element's own project wins. Otherwise the active project is used, read under the
		/// instance lock.
		/// </summary>
		private IProjectElement GetProject(IElement start) {
			lock (this) {
				if (start != null && start.Project != null)
					return start.Project;
				if (_ActiveProject == null)
					return null;
				return _ActiveProject.Target as IProjectElement;
			}
		}

		/// <summary>
		/// Applies only to an element inside a field flagged both IsField and IsAspxTag. The page
		/// class comes from that field's first file.
		/// </summary>
		private ITypeElement GetAspControlFieldParentType(IElement element) {
			if (element == null)
				return null;

			IFieldElement field = element.GetParent(LanguageElementType.Field) as IFieldElement;
			if (field == null || !field.IsField || !field.IsAspxTag)
				return null;

			return GetAspPageClass(field.FirstFile as SourceFile, field.Project);
		}

		/// <summary>
		/// Only a member named "FictiveMethod" is mapped to a page class; every other member yields
		/// null.
		/// </summary>
		private ITypeElement GetAspPageClass(IMemberElement member) {
			if (member == null || member.Name != "FictiveMethod")
				return null;

			return GetAspPageClass(member.FirstFile as SourceFile, member.Project);
		}

		/// <summary>
		/// Requires an ASPX file with a non-empty page class name, then looks that name up in the
		/// project. A result that is not a type element gives null.
		/// </summary>
		private ITypeElement GetAspPageClass(SourceFile file, IProjectElement project) {
			if (file == null || project == null)
				return null;

			if (!SourceModelUtils.IsAspxFile(file))
				return null;

			string aspPageClassName = ProjectSourceModelCache.GetAspxPageClassName(file);
			if (string.IsNullOrEmpty(aspPageClassName))
				return null;

			return project.FindElementByFullName(aspPageClassName) as ITypeElement;
		}

		/// <summary>
		/// Order: direct parent type, then the ASPX control field route when there is no parent
		/// member, then the page class of that member. Last comes the type that the member's name
		/// qualifier resolves to.
		/// </summary>
		private ITypeElement GetParentTypeForElement(IElement element) {
			if (element == null)
				return null;

			ITypeElement parentType = element.ParentType;
			if (parentType != null)
				return parentType;

			IMemberElement parentMember = element.ParentMember;
			if (parentMember == null)
				return GetAspControlFieldParentType(element);

			parentType = GetAspPageClass(parentMember);
			if (parentType != null)
				return parentType;

			IExpression qualifier = parentMember.NameQualifier;
			if (qualifier == null)
				return null;

			// An element that is the qualifier or lies inside it would resolve the qualifier
			// through itself, so null is returned instead.
			if (qualifier == element || element.IsParentedBy(qualifier))
				return null;

			return FindFirstDeclaration(parentMember.NameQualifier) as ITypeElement;
		}

		/// <summary>
		/// Prefers the namespace found by full name over the syntactic parent. The syntactic parent
		/// is kept when that lookup fails or returns something that is not a namespace.
		/// </summary>
		private INamespaceElement GetParentNamespace(IElement element) {
			if (element == null)
				return null;

			INamespaceElement parentNamespace = element.ParentNamespace;
			if (parentNamespace == null)
				return null;

			INamespaceElement resolvedNamespace = FindElementByFullName(element, parentNamespace.FullName) as INamespaceElement;
			if (resolvedNamespace == null)
				return parentNamespace;
			else
				return resolvedNamespace;
		}

		/// <summary>
		/// Only method reference expressions carry arguments; anything else yields null.
		/// </summary>
		private IExpressionCollection GetArguments(IExpression expression) {
			IMethodReferenceExpression mrExpr = expression as IMethodReferenceExpression;
			if (mrExpr == null)
				return null;
			return ArgumentsHelper.GetArguments(mrExpr);
		}

		/// <summary>
		/// Never returns null; null or empty signatures are skipped, so the result can be shorter
		/// than the input.
		/// </summary>
		private StringCollection GetReferenceFullSignatures(ITypeReferenceExpressionCollection references) {
			StringCollection result = new StringCollection();
			if (references == null || references.Count == 0)
				return result;
			int count = references.Count;
			for (int index = 0; index < count; index++) {
				string signature = references[index].FullSignature;
				if (signature != null && signature.Length > 0)
					result.Add(signature);
			}
			return result;
		}

		/// <summary>
		/// Completion happens only when Options.SearchInAssemblies is on and the element belongs to
		/// an assembly model.
		/// </summary>
		private void CompleteElementIfNeeded(IElement element) {
			if (element == null)
				return;

			if (Options.SearchInAssemblies) {
				IAssemblyModel assemblyModel = element.AssemblyModel;
				if (assemblyModel != null)
					assemblyModel.CompleteElementIfNeeded(element);
			}
		}

		private void CompleteElementsIfNeeded(IElement[] elements) {
			if (elements == null)
				return;
			for (int i = 0, count = elements.Length; i < count; i++)
				CompleteElementIfNeeded(elements[i]);
		}

		/// <summary>
		/// Without an element or a project the filter keeps only elements of type Unresolved;
		/// otherwise it is the project's directly-visible-members filter.
		/// </summary>
		private IElementFilter GetModuleFilter(IElement element) {
			if (element == null)
				return new ElementTypeFilter(LanguageElementType.Unresolved);
			IProjectElement project = GetProject(element);
			if (project == null)
				return new ElementTypeFilter(LanguageElementType.Unresolved);
			return project.GetDirectlyVisibleMembersFilter();
		}

		/// <summary>
		/// Collects the direct children that pass the module filter and completes each from its
		/// assembly model before returning them.
		/// </summary>
		private IElementCollection GetElementModules(IElement parent) {
			if (parent == null)
				return null;

			IElementFilter filter = GetModuleFilter(parent);
			IElementCollection elements = ElementCollector.CollectDirectChildren(parent, filter);
			CompleteElementsIfNeeded((IElement[])(elements.ToArray(typeof(IElement))));
			return elements;
		}

		/// <summary>
		/// Memoised per parent in the resolving cache, so later callers get the same collection.
		/// Without a cache the modules are recomputed on every call.
		/// </summary>
		private IElementCollection GetModules(IElement parent) {
			if (parent == null)
				return null;

			IResolvingCache resolvingCache = GetResolvingCache();
			if (resolvingCache == null)
				return GetElementModules(parent);

			if (resolvingCache.ContainsElementModules(parent))
				return resolvingCache.GetElementModules(parent);

			IElementCollection modules = GetElementModules(parent);
			resolvingCache.AddElementModules(parent, modules);

			return modules;
		}

		/// <summary>
		/// The filter comes from the first parent's project and is applied to all parents. Unlike
		/// the single-parent overload, the elements are not completed here.
		/// </summary>
		private IElementCollection GetModules(IElementCollection parents) {
			if (parents == null || parents.Count == 0)
				return null;

			IElementFilter filter = GetModuleFilter(parents[0]);
			return ElementCollector.CollectDirectChildren(parents, filter);
		}

		private IElement FindElementByFullName(IProjectElement project, string fullName, bool isCaseSensitive) {
			if (project == null || fullName == null)
				return null;

			lock (_FullNameCacheLock) {
				if (_FullNameCache == null)
					return project.FindElementByFullName(fullName, true, true, isCaseSensitive);

				IElement result = null;
				string projectName = string.Empty;
				if (!String.IsNullOrEmpty(project.Name))
					projectName = project.Name;
				// For project "App" and name "System.String" the key is "App System.String". An
				// unnamed project gives " System.String", so such projects share entries.
				string key = projectName + " " + fullName;
				// Contains is tested instead of the stored value, so a cached null counts as a
				// known miss.
				if (_FullNameCache.Contains(key))
					result = _FullNameCache[key] as IElement;
				else {
					result = project.FindElementByFullName(fullName, true, true, isCaseSensitive);
					_FullNameCache[key] = result;
				}
				return result;
			}
		}

		private IElement FindElementInsideNamespace(IProjectElement project, string fullName, string name, bool isCaseSensitive) {
			if (project == null)
				return null;
			return project.FindElementInsideNamespace(fullName, name, isCaseSensitive);
		}

		private IElement FindInDefaultNamespace(IProjectElement project, string name, bool isCaseSensitive) {
			if (project == null)
				return null;

			return project.FindElementInsideDefaultNamespace(name, isCaseSensitive);
		}

		/// <summary>
		/// Searches the project's referenced assemblies. Whether found elements are cached follows
		/// Options.CacheElementsFromAssemblies.
		/// </summary>
		private IElement FindInProjectByFullName(IElement start, string fullName, bool caseSensitive) {
			if (start == null || fullName == null || fullName == string.Empty)
				return null;

			IProjectElement project = GetProject(start);
			if (project == null)
				return null;

			bool cache = Options.CacheElementsFromAssemblies;

			return project.FindByFullNameInsideAssemblies(fullName, cache, caseSensitive);
		}

		/// <summary>
		/// Qualifies the name with the nearest enclosing namespace and searches assemblies with the
		/// result. Without an enclosing namespace it returns null.
		/// </summary>
		private IElement FindInProjectBySimpleName(IElement start, string name, bool caseSensitive) {
			if (start == null || name == null || name == string.Empty)
				return null;

			INamespaceElement parentNamespace = start.GetParent(LanguageElementType.Namespace) as INamespaceElement;
			if (parentNamespace == null)
				return null;

			string namespaceFullName = GetFullName(parentNamespace.FullName, name);
			return FindInProjectByFullName(start, namespaceFullName, caseSensitive);
		}

		private bool CheckAssembly(DevExpress.SolriNex.Common.Collections.NamespaceInfo info, IElement element) {
			IAssemblyModel model = element.AssemblyModel;
			if (model == null || model.Assembly == null)
				return true;

			string assemblyName = info.AssemblyName;
			int commaOffset = assemblyName.IndexOf(',');
			if (commaOffset >= 0)
				assemblyName = assemblyName.Substring(0, commaOffset);
			return String.Compare(model.Assembly.Name, assemblyName, true) == 0;
		}

		/// <summary>
		/// Namespaces are tried in order as "Namespace.Name". A hit whose assembly does not match
		/// is skipped and the search continues; the first accepted hit is returned.
		/// </summary>
		private IElement FindDeclarationInsideNamespaces(IEnumerable<DevExpress.SolriNex.Common.Collections.NamespaceInfo> namespaces, IElement element, string elementName) {
			if (namespaces == null || element == null || string.IsNullOrEmpty(elementName))
				return null;

			foreach (DevExpress.SolriNex.Common.Collections.NamespaceInfo info in namespaces) {
				string fullName = info.NamespaceName + CHAR_Dot + elementName;
				IElement result = FindElementByFullName(element, fullName);
				if (result != null) {
					if (String.IsNullOrEmpty(info.AssemblyName) || CheckAssembly(info, result)) {
						return result;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Applies only to XAML files. The qualifier is stripped from the element name, and the
		/// namespaces mapped for that element are searched.
		/// </summary>
		private IElement FindIfXamlFile(IElement element) {
			if (element == null)
				return null;

			if (!SourceModelUtils.IsXamlFile(element.FirstFile))
				return null;

			string name = SourceModelUtils.GetXamlNameWithoutQualifier(element.Name);
			IEnumerable<DevExpress.SolriNex.Common.Collections.NamespaceInfo> namespaces = XamlNamespaceHelper.GetNamespacesForElement(element);

			return FindDeclarationInsideNamespaces(namespaces, element, name);
		}

		/// <summary>
		/// Applies only to ASPX files. The page base type of the tag-prefix source file is tried
		/// first, then the namespaces registered for the element.
		/// </summary>
		private IElement FindAspxDeclaration(IElement element) {
			if (element == null)
				return null;

			if (!SourceModelUtils.IsAspxFile(element.FirstFile))
				return null;

			string name = SourceModelUtils.GetXamlNameWithoutQualifier(element.Name);
			SourceFile tagPrefixSrcFile = AspxNamespaceHelper.GetTagPrefixSrcFile(element);
			if (tagPrefixSrcFile != null) {
				string baseTypeName = tagPrefixSrcFile.AspPageBaseType;
				IElement baseType = ResolveType(element, baseTypeName);
				if (baseType != null)
					return baseType;
			}

			IEnumerable<DevExpress.SolriNex.Common.Collections.NamespaceInfo> namespaces = AspxNamespaceHelper.GetNamespacesForElement(element);
			return FindDeclarationInsideNamespaces(namespaces, element, name);
		}

		/// <summary>
		/// Returns the first resolved base that is a class or struct. Entries in the list that are
		/// not IElement are skipped.
		/// </summary>
		private IElement FindAncestorClassOrStruct(IElement element, StringCollection names) {
			ArrayList bases = ResolveBaseTypesList(element, names);
			if (bases == null)
				return null;

			for (int index = 0; index < bases.Count; index++) {
				if (!(bases[index] is IElement))
					continue;
				IElement baseElement = (IElement)bases[index];
				if (baseElement is IClassElement || baseElement is IStructElement)
					return baseElement;
			}
			return null;
		}

		private bool IsClassOrStruct(IElement element) {
			return element is IClassElement || element is IStructElement;
		}

		/// <summary>
		/// Same search over type reference bases; the as-cast turns non-elements into null, which
		/// IsClassOrStruct rejects.
		/// </summary>
		private IElement FindAncestorClassOrStruct(IElement element, ITypeReferenceExpressionCollection bases) {
			ArrayList baseTypes = ResolveBaseTypesList(element, bases);
			if (baseTypes == null)
				return null;

			for (int index = 0; index < baseTypes.Count; index++) {
				IElement baseElement = baseTypes[index] as IElement;
				if (IsClassOrStruct(baseElement))
					return baseElement;
			}
			return null;
		}

		/// <summary>
		/// Candidates are the type's members sharing the member's signature part.
		/// FindMatchingMember picks among them, so a name match alone is not enough.
		/// </summary>
		private IElement FindBaseMemberDeclaration(ITypeElement type, IMemberElement member) {
			if (type == null)
				return null;

			string name = LiteModelUtils.GetSignaturePart(member);
			IMemberElementCollection members = type.Members;
			if (members == null || members.Count == 0)
				return null;

			IElementCollection results = LiteModelUtils.FindElements(members, name);
			return FindMatchingMember(results, member);
		}

		private IElement FindInTheCurrentType(IElement element) {
			if (element == null)
				return null;
			string name = LiteModelUtils.GetSignaturePart(element);
			return FindInTheCurrentType(element, name);
		}

		private IElement FindInTheCurrentType(IElement start, string name) {
			if (start == null || name == null || name == string.Empty)
				return null;

			// Elements from referenced assemblies are not searched here, only source elements.
			if (start.InReferencedAssembly)
				return null;

			ITypeElement type = GetParentOrCurrentType(start);
			if (type == null)
				return null;

			// A result found directly in the current type is returned; when the direct search
			// fails, the base types are searched for the name.
			IElement result = LiteModelUtils.FindTypeOrNamespace(type, name, true, IsLanguageCaseSensitive(start));

			if (result == null) {
				return FindInBaseTypes(type, name);
			}
			return result;
		}

		private IElement FindInTheParentTypes(IElement element) {
			if (element == null)
				return null;
			string name = LiteModelUtils.GetSignaturePart(element);
			return FindInTheParentTypes(element, name);
		}

		/// <summary>
		/// Parts are searched in order without nested lookup; the first part that contains the name
		/// wins, and null parts are skipped.
		/// </summary>
		private IElement FindElementInParts(IElementCollection parts, string name) {
			if (parts == null || name == null || name.Length == 0)
				return null;
			for (int index = 0, count = parts.Count; index < count; ++index) {
				IElement current = parts[index];
				if (current != null) {
					IElement result = LiteModelUtils.FindTypeOrNamespace(current, name, false, IsLanguageCaseSensitive(current));
					if (result != null)
						return result;
				}
			}
			return null;
		}

		private IElement FindInTheParentTypes(IElement start, string name) {
			if (start == null || name == null || name == string.Empty)
				return null;

			// The walk starts at the parent type rather than the current type, which
			// FindInTheCurrentType covers.
			ITypeElement parentType = GetParentType(start);
			while (parentType != null) {
				IElement result = LiteModelUtils.FindTypeOrNamespace(parentType, name, false, IsLanguageCaseSensitive(parentType));
				if (result != null) {
					return result;
				}
				// The base types of each type are searched before the walk moves to the enclosing
				// type. When the walk goes past the outermost type, the loop ends.
				result = FindInBaseTypes(parentType, name);
				if (result != null) {
					return result;
				}

				parentType = parentType.Parent as ITypeElement;
			}
			return null;
		}

		/// <summary>
		/// Bases are searched in the order ResolveAllBaseTypes returns them, so when several bases
		/// declare the name the earliest one wins.
		/// </summary>
		private IElement FindInBaseTypes(ITypeElement type, string name) {
			if (type == null)
				return null;

			ITypeElement[] bases = ResolveAllBaseTypes(type);
			if (bases == null)
				return null;

			foreach (ITypeElement baseType in bases) {
				IElement result = LiteModelUtils.FindTypeOrNamespace(baseType, name, false, IsLanguageCaseSensitive(baseType));
				if (result != null)
					return result;
			}
			return null;
		}

		private IElement FindInTheCurrentNamespace(IElement element) {
			if (element == null)
				return null;
			string name = LiteModelUtils.GetSignaturePart(element);
			return FindInTheCurrentNamespace(element, name);
		}

		private IElement FindInTheCurrentNamespace(IElement start, string name) {
			if (start == null || name == null || name == string.Empty)
				return null;

			INamespaceElement parentNamespace = GetParentNamespace(start);
			if (parentNamespace == null)
				return null;

			bool isCaseSensitive = IsLanguageCaseSensitive(start);
			IProjectElement project = GetProject(start);
			// Without a project only the namespace element itself is searched. With one, the
			// project-wide lookup by namespace full name is used.
			if (project == null) {
				IElement result = LiteModelUtils.FindTypeOrNamespace(parentNamespace, name, true, isCaseSensitive);
				if (result != null)
					return result;
				else
					return null;
			} else
				return FindElementInsideNamespace(project, parentNamespace.FullName, name, isCaseSensitive);
		}

		/// <summary>
		/// Keeps only locals, fields and methods among the elements matching the name; any one
		/// filter passing is enough.
		/// </summary>
		private IElementCollection FindNamespaceGlobals(IElementCollection children, string name) {
			if (children == null)
				return null;
			IElementCollection elements = FindElements(children, name);
			if (elements == null || elements.Count == 0)
				return null;
			IElementFilter[] filters = new IElementFilter[] { ElementFilters.Local, ElementFilters.Field, ElementFilters.Method };
			ElementFilterBase complexFilter = new ComplexOrFilter(filters);
			return complexFilter.Apply(elements);
		}

		private IElementCollection FindMembers(IElementCollection children, string name) {
			if (children == null)
				return null;
			IElementCollection elements = FindElements(children, name);
			if (elements == null || elements.Count == 0)
				return null;
			MemberFilter memberFilter = new MemberFilter();
			return memberFilter.Apply(elements);
		}

		/// <summary>
		/// Case sensitivity is taken from the first child's language and applied to every child.
		/// </summary>
		private IElementCollection FindElements(IElementCollection children, string name) {
			if (children == null || children.Count == 0)
				return null;

			bool withGenerics = LiteModelUtils.HasGenericNameSeparator(name);
			bool isCaseSensitive = IsLanguageCaseSensitive(children[0]);
			return LiteModelUtils.FindElements(children, name, isCaseSensitive);
		}

		private IElementCollection FindMembersInTheCurrentNamespace(IElement start, string name) {
			if (start == null || name == null || name == string.Empty)
				return null;

			INamespaceElement parentNamespace = GetParentNamespace(start);
			if (parentNamespace == null)
				return null;

			return FindMembers(parentNamespace.Children, name);
		}

		/// <summary>
		/// Walks outward from the nearest namespace, each step re-resolving the parent through
		/// GetParentNamespace. The first namespace with matching members wins.
		/// </summary>
		private IElementCollection FindMembersInParentNamespaces(IElement start, string name) {
			if (start == null || name == null || name == string.Empty)
				return null;
			for (INamespaceElement parentNamespace = GetParentNamespace(start); parentNamespace != null; parentNamespace = GetParentNamespace(parentNamespace)) {
				IElementCollection result = FindMembers(parentNamespace.Children, name);
				if (result != null && result.Count > 0) {
					return result;
				}
			}
			return null;
		}

		/// <summary>
		/// Only the first file of the element is used. Without a project that file's children are
		/// searched. With a project the order is: the file's lite elements, the ASPX page base
		/// type, the XAML base type, then script files. The first non-empty result wins and empty
		/// results become null.
		/// </summary>
		private IElementCollection FindMembersInTheDefaultNamespace(IElement start, string name) {
			if (start == null || name == null || name == string.Empty)
				return null;
			if (start.Files == null || start.Files.Count == 0)
				return null;
			ISourceFile fileNode = start.Files[0];
			if (fileNode == null)
				return null;

			IElementCollection result;
			IProjectElement project = GetProject(start);
			if (project == null) {
				result = FindMembers(fileNode.Children, name);
				if (result != null && result.Count > 0)
					return result;
				else
					return null;
			}

			fileNode = project.FindDiskFile(fileNode);
			if (fileNode == null)
				return null;
			ProjectSourceModelCache projectSourceModelCache = project.SourceModel as ProjectSourceModelCache;
			if (projectSourceModelCache == null || projectSourceModelCache.FileTables == null)
				return null;
			FileReferencesCache fileTable = projectSourceModelCache.FileTables[fileNode] as FileReferencesCache;
			if (fileTable == null)
				return null;
			result = FindMembers(fileTable.LiteElements, name);
			if (result != null && result.Count > 0)
				return result;
			result = FindMembersInAspxPageBaseType(start, fileNode, name);
			if (result != null && result.Count > 0)
				return result;
			result = FindMembersInXamlBaseType(start, fileNode, name);
			if (result != null && result.Count > 0)
				return result;

			result = FindMembersInScriptFiles(project, projectSourceModelCache, fileNode, name);
			if (result != null && result.Count > 0)
				return result;

			return null;
		}

		/// <summary>
		/// Returns the extension without dots, such as "JS" for "site.JS", or an empty string when
		/// there is none; callers compare it ignoring case.
		/// </summary>
		private string GetFileExt(string path) {
			string ext = System.IO.Path.GetExtension(path);
			if (String.IsNullOrEmpty(ext))
				return string.Empty;
			return ext.Trim(CHAR_Dot);
		}

		private bool IsSciptFile(string path) {
			return string.Compare(GetFileExt(path), "js", true) == 0;
		}

		private bool IsAspxFile(string path) {
			return String.Compare(GetFileExt(path), "aspx", true) == 0;
		}

		/// <summary>
		/// A .js file searches every other .js and .aspx file in the project. Other files search
		/// only the script files they include.
		/// </summary>
		private IElementCollection FindMembersInScriptFiles(IProjectElement project, ProjectSourceModelCache cache, ISourceFile fileNode, string name) {
			SourceFile src = fileNode as SourceFile;
			StringCollection includedScriptFiles = src.IncludedScriptFiles;
			if (IsSciptFile(fileNode.Name))
				includedScriptFiles = GetScriptFilesFromProject(project, fileNode.Name);
			return FindElementInScriptFiles(project, cache, includedScriptFiles, name);
		}

		/// <summary>
		/// The active file is excluded by exact name comparison; non-source files are ignored.
		/// </summary>
		private StringCollection GetScriptFilesFromProject(IProjectElement project, string activeFileName) {
			StringCollection result = new StringCollection();
			ProjectElement prj = project as ProjectElement;
			if (prj == null)
				return result;
			NodeList files = prj.AllFiles;
			if (files == null)
				return result;
			int count = files.Count;
			for (int i = 0; i < count; i++) {
				SourceFile sfile = files[i] as SourceFile;
				if (sfile == null) continue;
				string name = sfile.Name;
				if (name == activeFileName) continue;
				if (IsSciptFile(name) || IsAspxFile(name))
					result.Add(name);
			}
			return result;
		}

		/// <summary>
		/// Collects matches from all listed script files instead of stopping at the first. Script
		/// files with no match give an empty collection, not null.
		/// </summary>
		private IElementCollection FindElementInScriptFiles(IProjectElement project, ProjectSourceModelCache cache, StringCollection scriptFiles, string name) {
			if (scriptFiles == null || scriptFiles.Count == 0)
				return null;
			IElementCollection collection = new IElementCollection();
			for (int i = 0; i < scriptFiles.Count; i++) {
				ISourceFile scriptFile = project.FindDiskFile(scriptFiles[i]);
				if (scriptFile == null)
					continue;
				FileReferencesCache fileTable = cache.FileTables[scriptFile] as FileReferencesCache;
				if (fileTable != null) {
					IElementCollection res = FindMembers(fileTable.LiteElements, name);
					if (res != null)
						collection.AddRange(res);
				}
			}
			return collection;
		}

		/// <summary>
		/// Direct members of the page base type are tried first; only when none match is its whole
		/// hierarchy searched.
		/// </summary>
		private IElementCollection FindMembersInAspxPageBaseType(IElement start, ISourceFile fileNode, string name) {
			if (fileNode == null)
				return null;

			string baseTypeName = fileNode.AspPageBaseType;
			IElement baseType = ResolveType(start, baseTypeName);
			if (baseType == null)
				return null;

			IElementCollection members = FindMembers(baseType, start as IExpression, null, name, true);
			if (members != null && members.Count > 0)
				return members;
			else
				return FindMembersInHierarchy(baseType, start as IExpression, null, name, true, true);
		}

		/// <summary>
		/// Only direct members of the XAML base type are searched, not its hierarchy.
		/// </summary>
		private IElementCollection FindMembersInXamlBaseType(IElement start, ISourceFile fileNode, string name) {
			if (fileNode == null)
				return null;

			string baseTypeName = GetXamlBaseTypeName(fileNode);
			if (string.IsNullOrEmpty(baseTypeName))
				return null;

			IElement baseType = ResolveType(start, baseTypeName);
			if (baseType == null)
				return null;

			return FindMembers(baseType, start as IExpression, null, name, false, false);
		}

		/// <summary>
		/// Looks through the file's HTML attributes for the XAML class attribute name and returns
		/// the first matching attribute's value. It returns an empty string for non-XAML files,
		/// non-source files or a missing attribute.
		/// </summary>
		private string GetXamlBaseTypeName(ISourceFile fileNode) {
			if (!SourceModelUtils.IsXamlFile(fileNode))
				return string.Empty;

			SourceFile file = fileNode.ToLanguageElement() as SourceFile;
			if (file == null)
				return string.Empty;

			string classNameAttrName = SourceModelUtils.GetXamlClassQualifiedName(file);
			if (string.IsNullOrEmpty(classNameAttrName))
				return string.Empty;

			ElementEnumerable attrList = new ElementEnumerable(file, LanguageElementType.HtmlAttribute, true);
			foreach (HtmlAttribute attribute in attrList) {
				if (attribute.Name == classNameAttrName)
					return attribute.Value;
			}
			return string.Empty;
		}
	}
}
