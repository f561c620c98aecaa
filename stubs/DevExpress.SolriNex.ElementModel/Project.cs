// A plain stand-in for the parser engine's project model: a solution of projects, each holding
// hand-built source files and the caches the resolver reads (symbols by full name, file tables,
// XML namespace mappings, referenced assemblies). Assemblies carry no metadata here. No parser, no IDE.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using DevExpress.SolriNex.Common.Collections;
using DevExpress.ZenmeRix.Parser;

namespace DevExpress.SolriNex.StructuralParser {
	public class SolutionElement : LanguageElement, ISolutionElement {
		readonly List<IProjectElement> _Projects = new List<IProjectElement>();
		public SolutionElement() { }
		public SolutionElement(string name) : base(name) { }
		public IEnumerable<IProjectElement> Projects { get { return _Projects; } }
		public void AddProject(ProjectElement project) {
			_Projects.Add(project);
			project.SetSolution(this);
		}
		public override ISolutionElement Solution { get { return this; } }
	}

	public class ProjectElement : LanguageElement, IProjectElement {
		readonly StringCollection _ImportedNamespaces = new StringCollection();
		ISolutionElement _Solution;
		ProjectSourceModelCache _SourceModel;
		public ProjectElement() { }
		public ProjectElement(string name) : base(name) { AssemblyName = name; RootNamespace = name; }
		internal void SetSolution(ISolutionElement solution) { _Solution = solution; }
		public override ISolutionElement Solution { get { return _Solution; } }
		public override IProjectElement Project { get { return this; } }
		public void AddFile(SourceFile file) {
			AddNode(file);
			file.SetProject(this);
			_SourceModel = null;
		}
		public string AssemblyName { get; set; }
		public string RootNamespace { get; set; }
		public string[] FriendAssemblyNames { get { return new string[0]; } }
		public bool IsCaseSensitiveLanguage { get { return true; } }
		public bool IsWebSite { get; set; }
		public bool HasNativeCompileOptions { get { return false; } }
		public bool CanUseAspImportedNamespaces { get { return false; } }
		public StringCollection ImportedNamespaces { get { return _ImportedNamespaces; } }
		/// <summary>Built from the files on first use, and again after a file is added.</summary>
		public ProjectSourceModelCache SourceModel { get { return _SourceModel ?? (_SourceModel = new ProjectSourceModelCache(this)); } }
		public NodeList AllFiles {
			get {
				NodeList result = new NodeList();
				foreach (BaseElement node in Nodes)
					if (node is SourceFile)
						result.Add(node);
				return result;
			}
		}
		public ISourceFileCollection GetAllFiles() {
			SourceFileCollection result = new SourceFileCollection();
			foreach (object file in AllFiles)
				result.Add((ISourceFile)file);
			return result;
		}
		public ISourceFile FindDiskFile(ISourceFile file) { return file == null ? null : FindDiskFile(file.Name); }
		public ISourceFile FindDiskFile(string name) {
			foreach (ISourceFile file in GetAllFiles())
				if (string.Compare(file.Name, name, true) == 0)
					return file;
			return null;
		}
		public FilteredSourceFile[] FilterDiskFiles(string name) {
			List<FilteredSourceFile> result = new List<FilteredSourceFile>();
			foreach (ISourceFile file in GetAllFiles())
				if (file.Name != null && file.Name.EndsWith(name, StringComparison.OrdinalIgnoreCase))
					result.Add(new FilteredSourceFile(file));
			return result.ToArray();
		}
		public string GetFullPath(string name) { return name == null ? null : name.TrimStart('~', '/'); }
		public bool IsCaseSensitive(IElement start) { return IsCaseSensitiveLanguage; }
		public bool IsBuiltInType(IElement start, string name) { return PrimitiveTypeUtils.GetFullTypeName(name) != name; }
		public string GetFullTypeName(IElement start, string name) { return PrimitiveTypeUtils.GetFullTypeName(name); }
		public StringCollection GetFileImportedNamespaces(ISourceFile file) {
			StringCollection result = new StringCollection();
			if (file != null)
				foreach (object name in file.UsingList.Keys)
					result.Add((string)name);
			return result;
		}
		public IElement FindElementByFullName(string fullName) { return FindElementByFullName(fullName, false, false, true); }
		public IElement FindElementByFullName(string fullName, bool searchInAssemblies, bool useCache, bool caseSensitive) {
			if (fullName == null)
				return null;
			foreach (DictionaryEntry entry in SourceModel.ProjectSymbols)
				if (string.Compare((string)entry.Key, fullName, !caseSensitive) == 0)
					return (IElement)entry.Value;
			return searchInAssemblies ? FindByFullNameInsideAssemblies(fullName, useCache, caseSensitive) : null;
		}
		public IElement FindByFullNameInsideAssemblies(string fullName, bool useCache, bool caseSensitive) {
			foreach (AssemblyReference assembly in SourceModel.Assemblies) {
				IElement result = assembly.FindElementByFullName(fullName, useCache, caseSensitive);
				if (result != null)
					return result;
			}
			return null;
		}
		public IElement FindElementInsideNamespace(string namespaceName, string name, bool caseSensitive) {
			return FindElementByFullName(string.IsNullOrEmpty(namespaceName) ? name : namespaceName + "." + name, false, false, caseSensitive);
		}
		public IElement FindElementInsideDefaultNamespace(string name, bool caseSensitive) { return FindElementInsideNamespace(RootNamespace, name, caseSensitive); }
		public IElement FindElementInsideParentNamespace(IElement start, string name) {
			for (INamespaceElement ns = start == null ? null : start.ParentNamespace; ns != null; ns = ns.ParentNamespace) {
				IElement result = FindElementInsideNamespace(ns.FullName, name, true);
				if (result != null)
					return result;
			}
			return null;
		}
		/// <summary>C++ include files; none here.</summary>
		public IElement FindElementInsideIncludes(string path, string name) { return null; }
		/// <summary>Extern aliases name referenced assemblies; none here.</summary>
		public IElementCollection FindAllAssembliesByAlias(string alias) { return new IElementCollection(); }
		/// <summary>Static methods whose first parameter is marked this, in classes of the namespace.</summary>
		public IElementCollection FindExtensionMethods(string namespaceName, string methodName, bool caseSensitive) {
			IElementCollection result = new IElementCollection();
			foreach (DictionaryEntry entry in SourceModel.ProjectSymbols) {
				ITypeElement type = entry.Value as ITypeElement;
				if (type == null || !type.IsStatic || type.ParentNamespace == null || type.ParentNamespace.FullName != namespaceName)
					continue;
				foreach (IMemberElement member in type.Members)
					if (member is IMethodElement && ((IMethodElement)member).IsExtensionMethod(ParserServices.SourceTreeResolver) && LiteModelUtils.NamesMatch(member, methodName, caseSensitive))
						result.Add(member);
			}
			return result;
		}
		/// <summary>Visual Basic modules; none in C#.</summary>
		public IElementCollection GetModuleMembers(string name) { return new IElementCollection(); }
		public IElementCollection FindCssStylesById(ISourceFile file, string id, string name) { return new IElementCollection(); }
		public IElementCollection FindCssStylesByClassName(ISourceFile file, string className, string name) { return new IElementCollection(); }
		/// <summary>Members directly visible without qualification: Visual Basic module members; none in C#.</summary>
		public IElementFilter GetDirectlyVisibleMembersFilter() { return new ElementTypeFilter(typeof(IModuleElement)); }
	}

	public class NodeList : ArrayList { }
	public class FilteredSourceFile {
		public FilteredSourceFile(ISourceFile file) { File = file; }
		public ISourceFile File { get; private set; }
	}
	/// <summary>The references a file holds at its top level: its using declarations and aliases.</summary>
	public class FileReferencesCache {
		public FileReferencesCache(ISourceFile file) {
			LiteElements = ElementCollector.CollectDirectChildren(file, new UsingDeclarationFilter());
		}
		public IElementCollection LiteElements { get; private set; }
	}
	/// <summary>What the engine keeps of a project: its types and namespaces by full name, its root
	/// symbols, each file's references, its XML namespace mappings and its assembly references.</summary>
	public class ProjectSourceModelCache {
		const string STR_XmlnsDefinition = "XmlnsDefinition";
		readonly ProjectElement _Project;
		readonly Hashtable _ProjectSymbols = new Hashtable();
		readonly IElementCollection _RootProjectSymbols = new IElementCollection();
		readonly Hashtable _FileTables = new Hashtable();
		readonly AssemblyReferenceCollection _Assemblies = new AssemblyReferenceCollection();
		public ProjectSourceModelCache(ProjectElement project) {
			_Project = project;
			_Assemblies.Add(CoreAssembly);
			foreach (object file in project.AllFiles) {
				SourceFile sourceFile = (SourceFile)file;
				_FileTables[sourceFile] = new FileReferencesCache(sourceFile);
				foreach (IElement element in ElementCollector.CollectDirectChildren(sourceFile, new PredicateElementFilter(ElementFilters.IsTypeOrNamespace)))
					_RootProjectSymbols.Add(element);
				foreach (IElement element in ElementCollector.Collect(sourceFile, new PredicateElementFilter(ElementFilters.IsTypeOrNamespace)))
					_ProjectSymbols[element.FullName] = element;
			}
		}
		public Hashtable ProjectSymbols { get { return _ProjectSymbols; } }
		public IElementCollection RootProjectSymbols { get { return _RootProjectSymbols; } }
		public Hashtable FileTables { get { return _FileTables; } }
		/// <summary>The core library (mscorlib), which every project references.</summary>
		public AssemblyReference CoreAssembly { get { return AssemblyReference.CoreLibrary; } }
		public AssemblyReferenceCollection Assemblies { get { return _Assemblies; } }
		public IElementCollection GetFileSnapshotList(string fileName) {
			IElementCollection result = new IElementCollection();
			ISourceFile file = _Project.FindDiskFile(fileName);
			if (file != null)
				result.Add(file);
			return result;
		}
		/// <summary>The CLR namespaces that [assembly: XmlnsDefinition(xmlns, clrNamespace)] attributes
		/// in the project's files map the XML namespace to.</summary>
		public IEnumerable<NamespaceInfo> GetXmlNamespaces(string xmlns) {
			List<NamespaceInfo> result = new List<NamespaceInfo>();
			foreach (object file in _Project.AllFiles)
				foreach (IAttributeElement attribute in ElementCollector.Collect((IElement)file, new ElementTypeFilter(typeof(IAttributeElement)))) {
					if (attribute.Name != STR_XmlnsDefinition && attribute.Name != STR_XmlnsDefinition + "Attribute")
						continue;
					if (attribute.Arguments.Count < 2 || !(attribute.Arguments[0] is IPrimitiveExpression) || !(attribute.Arguments[1] is IPrimitiveExpression))
						continue;
					if (xmlns == ((IPrimitiveExpression)attribute.Arguments[0]).Value as string)
						result.Add(new NamespaceInfo(((IPrimitiveExpression)attribute.Arguments[1]).Value as string, _Project.AssemblyName));
				}
			return result;
		}
		/// <summary>The class a page's Inherits attribute names.</summary>
		public static string GetAspxPageClassName(SourceFile file) {
			PageDirective page = file == null ? null : file.FindChildByElementType(LanguageElementType.Page) as PageDirective;
			HtmlAttribute inherits = page == null ? null : page.Attributes["Inherits"];
			return inherits == null ? null : inherits.Value;
		}
	}

	public class AssemblyReferenceCollection : List<AssemblyReference> { }
	/// <summary>An assembly a project references: another project of the solution, or a compiled
	/// assembly, whose metadata the stand-in does not read.</summary>
	public class AssemblyReference {
		/// <summary>The core library with the System types that C#'s keywords name, as its metadata
		/// would give them: names and kinds, without members.</summary>
		public static readonly AssemblyReference CoreLibrary = CreateCoreLibrary();
		static AssemblyReference CreateCoreLibrary() {
			AssemblyModelBase model = new AssemblyModelBase();
			Namespace system = new Namespace("System");
			foreach (string name in "Object String Array Delegate MulticastDelegate".Split(' '))
				system.AddNode(new LiteMetaDataTypeElement(name, LanguageElementType.Class));
			foreach (string name in "ValueType Enum Void Boolean Char SByte Byte Int16 UInt16 Int32 UInt32 Int64 UInt64 Single Double Decimal DateTime".Split(' '))
				system.AddNode(new LiteMetaDataTypeElement(name, LanguageElementType.Struct));
			model.RootElements.Add(system);
			return new AssemblyReference(model);
		}
		public AssemblyReference(ProjectElement sourceProject) { SourceProject = sourceProject; }
		public AssemblyReference(AssemblyModelBase assemblyModel) { AssemblyModel = assemblyModel; }
		public ProjectElement SourceProject { get; private set; }
		public AssemblyModelBase AssemblyModel { get; private set; }
		public bool IsProjectReference { get { return SourceProject != null; } }
		public IElement FindElementByFullName(string fullName, bool useCache, bool caseSensitive) {
			if (SourceProject != null)
				return SourceProject.FindElementByFullName(fullName, false, useCache, caseSensitive);
			if (AssemblyModel == null)
				return null;
			foreach (IElement element in ElementCollector.CollectElements(AssemblyModel.RootElements, new PredicateElementFilter(ElementFilters.IsTypeOrNamespace)))
				if (string.Compare(element.FullName, fullName, !caseSensitive) == 0)
					return element;
			return null;
		}
	}
	/// <summary>A compiled assembly's model: its root elements and the XML namespaces it maps.</summary>
	public class AssemblyModelBase {
		readonly IElementCollection _RootElements = new IElementCollection();
		readonly XmlNamespaceTable _XmlNamespaces = new XmlNamespaceTable();
		public IElementCollection RootElements { get { return _RootElements; } }
		public XmlNamespaceTable XmlNamespaces { get { return _XmlNamespaces; } }
	}
	/// <summary>CLR namespaces by XML namespace; a namespace not mapped gives null.</summary>
	public class XmlNamespaceTable {
		readonly Dictionary<string, List<NamespaceInfo>> _Table = new Dictionary<string, List<NamespaceInfo>>();
		public void Add(string xmlns, NamespaceInfo info) {
			List<NamespaceInfo> list;
			if (!_Table.TryGetValue(xmlns, out list))
				_Table[xmlns] = list = new List<NamespaceInfo>();
			list.Add(info);
		}
		public IEnumerable<NamespaceInfo> this[string xmlns] {
			get { List<NamespaceInfo> list; return _Table.TryGetValue(xmlns, out list) ? list : null; }
		}
	}
	/// <summary>The assemblies known to the engine, by path.</summary>
	public class AssemblyReferenceManager {
		static readonly AssemblyReferenceManager _Instance = new AssemblyReferenceManager();
		readonly Dictionary<string, AssemblyReference> _ByPath = new Dictionary<string, AssemblyReference>(StringComparer.OrdinalIgnoreCase);
		readonly AssemblyReferenceCollection _Assemblies = new AssemblyReferenceCollection();
		public static AssemblyReferenceManager Instance { get { return _Instance; } }
		public AssemblyReferenceCollection Assemblies { get { return _Assemblies; } }
		public AssemblyReference GetAssemblyReference(string path) {
			AssemblyReference result;
			_ByPath.TryGetValue(path ?? string.Empty, out result);
			return result;
		}
	}

	/// <summary>Finds the references to a declaration inside a scope: the reference expressions of
	/// its name that the resolver takes to that declaration, in tree order.</summary>
	public class ReferenceSearcher {
		readonly ISourceTreeResolver _Resolver;
		public ReferenceSearcher(ISourceTreeResolver resolver) { _Resolver = resolver; }
		public bool UseFilters { get; set; }
		public bool UseProjectCache { get; set; }
		public bool CheckReferenceLocation { get; set; }
		public bool UsesExternalResolver { get; set; }
		/// <summary>At most count references; -1 for all.</summary>
		public IEnumerable<IElement> FindLiteReferences(IElement scope, IElement declaration, int count) {
			List<IElement> result = new List<IElement>();
			if (scope == null || declaration == null || _Resolver == null)
				return result;
			foreach (IElement candidate in ElementCollector.Collect(scope, new ReferenceExpressionBaseFilter())) {
				if (count >= 0 && result.Count >= count)
					break;
				if (candidate.Name == declaration.Name && _Resolver.FindFirstDeclaration((IExpression)candidate) == declaration)
					result.Add(candidate);
			}
			return result;
		}
	}
	/// <summary>The declarations that the references in a scope resolve to.</summary>
	public class ScopeResolveResult {
		public ScopeResolveResult(IElement[] declarations) { Declarations = declarations; }
		public IElement[] Declarations { get; private set; }
	}
	/// <summary>Resolves every reference that passes the filter in a scope. The flags are the
	/// resolver's ScopeReferencesFlags: without ResolveLocals, locals and parameters are left out.</summary>
	public class ScopeReferencesResolver {
		readonly IElementFilter _Filter;
		readonly bool _ResolveLocals;
		public ScopeReferencesResolver(IElementFilter filter) : this(filter, null) { }
		public ScopeReferencesResolver(IElementFilter filter, Enum flags) {
			_Filter = filter;
			_ResolveLocals = flags == null || (Convert.ToInt32(flags) & 1) != 0;
		}
		public ScopeResolveResult Resolve(IElement scope) { return Resolve(scope, false, ParserServices.SourceTreeResolver); }
		/// <summary>With resolveSingle, the scope element alone; otherwise every element beneath it.</summary>
		public ScopeResolveResult Resolve(IElement scope, bool resolveSingle, ISourceTreeResolver resolver) {
			List<IElement> result = new List<IElement>();
			IEnumerable elements = resolveSingle ? new IElementCollection(scope) : ElementCollector.Collect(scope, _Filter);
			foreach (IElement element in elements) {
				IExpression expression = element as IExpression;
				IElement declaration = expression == null || resolver == null || !_Filter.Apply(element) ? null : resolver.FindFirstDeclaration(expression);
				if (declaration == null || result.Contains(declaration))
					continue;
				if (!_ResolveLocals && (declaration is ILocalDeclaration || declaration is IParameterElement))
					continue;
				result.Add(declaration);
			}
			return new ScopeResolveResult(result.ToArray());
		}
	}
}
