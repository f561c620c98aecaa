// A plain stand-in for the parser engine's services that parts 009, 014 and 019 call: the
// registry of services (ParserServices), the language service (here, C# rules only), the
// resolving cache, profiling and settings storage. No parser, no IDE.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.SolriNex.StructuralParser;

namespace DevExpress.ZenmeRix.Parser {
	/// <summary>The engine's services; the host sets SourceTreeResolver once it has made one.</summary>
	public class ParserServices {
		static ILanguageService _LanguageService = new LanguageService();
		static readonly ProfilingService _ProfilingService = new ProfilingService();
		protected ParserServices() { }
		public static ILanguageService LanguageService { get { return _LanguageService; } set { _LanguageService = value; } }
		public static ISourceTreeResolver SourceTreeResolver { get; set; }
		public static ProfilingService ProfilingService { get { return _ProfilingService; } }
		public static ElementBuilder GetElementBuilder(IElement start) { return start == null ? null : new ElementBuilder(); }
		public static bool IsInVisualBasic(IElement element) { return LanguageService.IsInVisualBasic(element); }
		public static bool IsCaseSensitiveLanguage(IElement element) { return LanguageService.IsLanguageCaseSensitive(element); }
		public static bool IsInCPlusPlus(IElement element) { return LanguageService.GetLanguageID(element) == LanguageService_CPlusPlus; }
		const string LanguageService_CPlusPlus = "C/C++";
		/// <summary>Prototypes and implementations, and members outside types, are C++ only.</summary>
		public static bool SupportsPrototypesAndImplementations(IElement element) { return IsInCPlusPlus(element); }
		public static bool SupportsRootMembers(IElement element) { return IsInCPlusPlus(element); }
		/// <summary>References are pointers without saying so in every language but C++.</summary>
		public static bool SupportsImplicitPointers(IElement element) { return !IsInCPlusPlus(element); }
		public static bool SupportsParenslessCalls(IElement element) { return IsInVisualBasic(element); }
		/// <summary>An override must find a virtual, abstract or overriding member to override.</summary>
		public static bool CheckBaseMemberVirtualModifier(IMemberElement member) { return member != null && (member.IsVirtual || member.IsAbstract || member.IsOverride); }
		public static string GetFullTypeName(IReferenceExpression reference) {
			return reference == null ? null : LanguageService.GetFullTypeName(reference.Name, LanguageService.GetLanguageID(reference));
		}
		public static bool IsBuiltInType(IReferenceExpression reference) {
			return reference != null && reference.Source == null && PrimitiveTypeUtils.IsPrimitiveType(GetFullTypeName(reference)) && GetFullTypeName(reference) != reference.Name;
		}
		/// <summary>The type of a binary operation on two primitive types: the wider of the two.</summary>
		public static PrimitiveType GetBinaryOperatorType(IElement expression, PrimitiveType first, PrimitiveType second) {
			return PrimitiveTypeUtils.Promote(first, second);
		}
	}
}

namespace DevExpress.SolriNex.StructuralParser {
	public interface ILanguageService {
		bool IsNativeCPlusPlus { get; }
		string GetLanguageID(IElement element);
		bool IsLanguageCaseSensitive(IElement element);
		bool IsInVisualBasic(IElement element);
		bool IsQualifiedName(string name, string languageID);
		bool IsTrailingIdentifierChar(char c);
		string GetFullTypeName(string typeName, string languageID);
		bool SupportsPopulatingAnArrayWithInitialValues(IArrayInitializerExpression arrayInitializer);
		bool SupportsImplicitImplementationRename(string languageID);
		bool SupportsNestedNamespaceSearch(string languageID);
		bool IsBasicEventExpression(IExpression expression);
		string GetBasicEventName(IExpression expression);
	}
	/// <summary>The rules of C#, the one language the stand-in's trees are in.</summary>
	public class LanguageService : ILanguageService {
		public const string CSharp = "CSharp";
		public bool IsNativeCPlusPlus { get { return false; } }
		public string GetLanguageID(IElement element) { return CSharp; }
		public bool IsLanguageCaseSensitive(IElement element) { return true; }
		public bool IsInVisualBasic(IElement element) { return false; }
		public bool IsQualifiedName(string name, string languageID) { return name != null && name.IndexOf('.') >= 0; }
		public bool IsTrailingIdentifierChar(char c) { return char.IsLetterOrDigit(c) || c == '_'; }
		public string GetFullTypeName(string typeName, string languageID) { return PrimitiveTypeUtils.GetFullTypeName(typeName); }
		public bool SupportsPopulatingAnArrayWithInitialValues(IArrayInitializerExpression arrayInitializer) { return true; }
		/// <summary>In C# a class implements an interface member by name, so renaming one renames the other.</summary>
		public bool SupportsImplicitImplementationRename(string languageID) { return true; }
		public bool SupportsNestedNamespaceSearch(string languageID) { return true; }
		public bool IsBasicEventExpression(IExpression expression) { return false; }
		public string GetBasicEventName(IExpression expression) { return null; }
	}
	public interface IProfilingTask { }
	/// <summary>Profiling of resolving, off unless NeedProfileResolving is set; tasks only report to Log.</summary>
	public class ProfilingService {
		class Task : IProfilingTask { public string Name; }
		public bool NeedProfileResolving { get; set; }
		public IProfilingTask StartTask(string name) { return new Task { Name = name }; }
		public void EndTask(IProfilingTask task) { Diagnostics.General.Log.SendMsg("End: " + ((Task)task).Name); }
	}
	/// <summary>Builds elements for the language of a start element.</summary>
	public class ElementBuilder { }

	public interface ISourceTreeResolverOptions {
		bool SearchInAssemblies { get; set; }
	}
	/// <summary>The resolver as the engine's services and filters see it.</summary>
	public interface ISourceTreeResolver {
		ISourceTreeResolverOptions Options { get; }
		IResolvingCache GetResolvingCache();
		IElement ResolveExpression(IExpression expression);
		IElement ResolveExpression(IExpression expression, bool resolveMethodGroup);
		IElement ResolveType(ITypeReferenceExpression typeReference);
		IElement ResolveElementType(IElement element);
		IElement Resolve(IElement start, PrimitiveType type);
		IElement Resolve(IElementReferenceExpression expression);
		IElement Resolve(IMethodReferenceExpression expression);
		IElement Resolve(ITypeReferenceExpression expression);
		IElement Resolve(IThisReferenceExpression expression);
		IElement Resolve(IPrimitiveExpression expression);
		IElement Resolve(IMethodCallExpression expression);
		IElement Resolve(IObjectCreationExpression expression);
		IElement Resolve(IBinaryOperatorExpression expression);
		IElement Resolve(IUnaryOperatorExpression expression);
		ITypeElement ResolveSystemDelegateType(IElement start);
		ITypeElement[] ResolveAllBaseTypes(ITypeElement type);
		IElement GetDeclaration(IElement element);
		IElement FindFirstDeclaration(IExpression expression);
		IElement FindLocalDeclaration(IElement element);
		IMemberElement GetBaseMember(IMemberElement member);
	}
	public interface IDecoupledStorage {
		bool ReadBoolean(string section, string key, bool defaultValue);
		void WriteBoolean(string section, string key, bool value);
	}

	/// <summary>What one resolving session has found, so that it is worked out once.</summary>
	public interface IResolvingCache {
		bool ContainsResolvedElement(IExpression expression, bool resolveMethodGroup);
		IElement GetResolvedElement(IExpression expression, bool resolveMethodGroup);
		void AddResolvedElement(IExpression expression, IElement result, bool resolveMethodGroup);
		bool ContainsResolvedMethodGroup(IExpression expression);
		IElement GetResolvedMethodGroup(IExpression expression);
		void AddResolvedMethodGroup(IExpression expression, IElement result);
		bool ContainsMetaDataElement(string fullSignature);
		IElement GetMetaDataElement(string fullSignature);
		void AddMetaDataElement(string fullSignature, IElement result);
		bool ContainsElementType(IElement element);
		IElement GetElementType(IElement element);
		void AddElementType(IElement element, IElement type);
		bool ContainsElementModules(IElement parent);
		IElementCollection GetElementModules(IElement parent);
		void AddElementModules(IElement parent, IElementCollection modules);
		bool ContainsModuleMembers(IElement parent, string name, bool caseSensitive);
		IElementCollection GetModuleMembers(IElement parent, string name, bool caseSensitive);
		void AddModuleMembers(IElement parent, string name, bool caseSensitive, IElementCollection members);
		SiblingHelper GetSiblingHelper(IElement start);
	}
	public class ResolvingCache : IResolvingCache {
		readonly Dictionary<IExpression, IElement> _Resolved = new Dictionary<IExpression, IElement>();
		readonly Dictionary<IExpression, IElement> _ResolvedNoGroup = new Dictionary<IExpression, IElement>();
		readonly Dictionary<IExpression, IElement> _MethodGroups = new Dictionary<IExpression, IElement>();
		readonly Dictionary<IExpression, IElement> _LambdaReturnTypes = new Dictionary<IExpression, IElement>();
		readonly Dictionary<string, IElement> _MetaData = new Dictionary<string, IElement>();
		readonly Dictionary<IElement, IElement> _ElementTypes = new Dictionary<IElement, IElement>();
		readonly Dictionary<IElement, IElementCollection> _Modules = new Dictionary<IElement, IElementCollection>();
		readonly Dictionary<string, IElementCollection> _ModuleMembers = new Dictionary<string, IElementCollection>();
		readonly Dictionary<IElement, SiblingHelper> _SiblingHelpers = new Dictionary<IElement, SiblingHelper>();
		Dictionary<IExpression, IElement> Resolved(bool resolveMethodGroup) { return resolveMethodGroup ? _Resolved : _ResolvedNoGroup; }
		static IElement Get<K>(Dictionary<K, IElement> map, K key) { IElement result; map.TryGetValue(key, out result); return result; }
		public bool ContainsResolvedElement(IExpression expression, bool resolveMethodGroup) { return Resolved(resolveMethodGroup).ContainsKey(expression); }
		public IElement GetResolvedElement(IExpression expression, bool resolveMethodGroup) { return Get(Resolved(resolveMethodGroup), expression); }
		public void AddResolvedElement(IExpression expression, IElement result, bool resolveMethodGroup) { Resolved(resolveMethodGroup)[expression] = result; }
		public bool ContainsResolvedMethodGroup(IExpression expression) { return _MethodGroups.ContainsKey(expression); }
		public IElement GetResolvedMethodGroup(IExpression expression) { return Get(_MethodGroups, expression); }
		public void AddResolvedMethodGroup(IExpression expression, IElement result) { _MethodGroups[expression] = result; }
		public bool ContainsMetaDataElement(string fullSignature) { return fullSignature != null && _MetaData.ContainsKey(fullSignature); }
		public IElement GetMetaDataElement(string fullSignature) { return Get(_MetaData, fullSignature); }
		public void AddMetaDataElement(string fullSignature, IElement result) { _MetaData[fullSignature] = result; }
		public bool ContainsElementType(IElement element) { return _ElementTypes.ContainsKey(element); }
		public IElement GetElementType(IElement element) { return Get(_ElementTypes, element); }
		public void AddElementType(IElement element, IElement type) { _ElementTypes[element] = type; }
		public bool ContainsElementModules(IElement parent) { return _Modules.ContainsKey(parent); }
		public IElementCollection GetElementModules(IElement parent) { IElementCollection result; _Modules.TryGetValue(parent, out result); return result; }
		public void AddElementModules(IElement parent, IElementCollection modules) { _Modules[parent] = modules; }
		static string ModuleKey(IElement parent, string name, bool caseSensitive) { return parent.GetHashCode() + ":" + (caseSensitive ? name : name.ToLowerInvariant()); }
		public bool ContainsModuleMembers(IElement parent, string name, bool caseSensitive) { return _ModuleMembers.ContainsKey(ModuleKey(parent, name, caseSensitive)); }
		public IElementCollection GetModuleMembers(IElement parent, string name, bool caseSensitive) { IElementCollection result; _ModuleMembers.TryGetValue(ModuleKey(parent, name, caseSensitive), out result); return result; }
		public void AddModuleMembers(IElement parent, string name, bool caseSensitive, IElementCollection members) { _ModuleMembers[ModuleKey(parent, name, caseSensitive)] = members; }
		public SiblingHelper GetSiblingHelper(IElement start) {
			IElement key = start == null ? null : (IElement)start.ParentMember ?? start;
			if (key == null)
				return null;
			SiblingHelper result;
			if (!_SiblingHelpers.TryGetValue(key, out result))
				_SiblingHelpers[key] = result = new SiblingHelper();
			return result;
		}
		public void ClearSiblingHelperCache(IElement key) { if (key != null) _SiblingHelpers.Remove(key); }
		public IElement GetLambdaReturnType(IExpression returnExpression) { return Get(_LambdaReturnTypes, returnExpression); }
		public void AddLambdaReturnType(IExpression returnExpression, IElement result) { _LambdaReturnTypes[returnExpression] = result; }
	}
	/// <summary>Remembers, for a member, the position of each element among its siblings.</summary>
	public class SiblingHelper {
		readonly Dictionary<IElement, int> _Indexes = new Dictionary<IElement, int>();
		public int IndexOf(IElement element) {
			int result;
			if (element == null || element.Parent == null)
				return -1;
			if (!_Indexes.TryGetValue(element, out result))
				_Indexes[element] = result = element.Parent.Children.IndexOf(element);
			return result;
		}
	}
	/// <summary>The metadata type reference an expression names; none here, as no assembly metadata is read.</summary>
	public class ExpressionCacheInfo {
		public static ExpressionCacheInfo GetMetaDataTypeRef(IExpression expression) { return null; }
		public ITypeReferenceExpression TypeRef { get; set; }
		public string AssemblyName { get; set; }
		public string FullSignature { get; set; }
	}
}

namespace DevExpress.SolriNex.Common {
	using DevExpress.SolriNex.StructuralParser;
	/// <summary>Values by string key, found with or without case.</summary>
	public class HybridObjectStorage {
		readonly Dictionary<string, object> _Exact = new Dictionary<string, object>();
		readonly Dictionary<string, object> _IgnoreCase = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		public void Add(string key, object value) { _Exact[key] = value; _IgnoreCase[key] = value; }
		public bool Contains(string key, bool ignoreCase) { return (ignoreCase ? _IgnoreCase : _Exact).ContainsKey(key); }
		public object Get(string key, bool ignoreCase) { object result; (ignoreCase ? _IgnoreCase : _Exact).TryGetValue(key, out result); return result; }
	}
	public static class HashtableUtils {
		public static Hashtable CreateHashtable(bool caseSensitive) {
			return caseSensitive ? new Hashtable() : new Hashtable(StringComparer.OrdinalIgnoreCase);
		}
	}
}

namespace Diagnostics.General {
	/// <summary>Diagnostic messages, written to the trace listeners.</summary>
	public static class Log {
		public static void SendMsg(string message) { System.Diagnostics.Trace.WriteLine(message); }
	}
}
