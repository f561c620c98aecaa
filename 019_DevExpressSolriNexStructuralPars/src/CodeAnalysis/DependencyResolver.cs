/*
 * Collects, for a member, either the declarations it references or the members that reference it,
 * keeping only those declared in its own type or in a non-interface base type from source, and
 * records the namespace of each reference or declaration it meets. Both public entry points first
 * compute those base types. They then open a resolve session on a lazily created
 * SourceTreeResolver and recurse through references or declarations. In a finally block they end
 * the session and drop the resolver. Scope results for referenced members come from a static cache
 * that survives between calls until ClearCache.
 */
using System.Collections.Generic;
using DevExpress.SolriNex.Core;
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis
{
	public class DependencyResolver
	{
		/// <summary>
		/// Keyed by element only and never cleared by CleanUp, so entries persist across
		/// GetReferencedMembers calls.
		/// </summary>
		static Dictionary<IElement, ScopeResolveResult> _ScopeResolvingCache = new Dictionary<IElement, ScopeResolveResult>();
		/// <summary>
		/// Each resolving loop stops once the result holds more than this many elements; callers up
		/// the recursion stop at their next check too.
		/// </summary>
		const int INT_MaxElementsCount = 1000;
		static SourceTreeResolver _SourceTreeResolver;
		public DependencyResolver()
		{
		}
		private static void CleanUp()
		{
			_SourceTreeResolver = null;
		}
		private static void AddNamespaceDependency(List<string> namespaces, IElement declaration)
		{
			if (namespaces == null || declaration == null)
				return;
			INamespaceElement ns = declaration.ParentNamespace;
			if (ns == null)
				return;
			string nsName = ns.FullName;
			// For native C++ the System namespace is never recorded as a dependency.
			if (ParserServices.LanguageService.IsNativeCPlusPlus && nsName == @"System")
				return;
			if (!namespaces.Contains(nsName))
				namespaces.Add(nsName);
		}
		private static IElementCollection GetBaseTypes(IMemberElement activeMember)
		{
			IElementCollection result = new IElementCollection();
			ITypeElement classAlias = activeMember.ParentType;
			if (classAlias == null)
				return result;
			ITypeElement[] types = ParserServices.SourceTreeResolver.ResolveAllBaseTypes(classAlias);
			if (types == null)
				return result;
			// Keeps only source types that are not interfaces; the member's own type is not added
			// here and is matched separately in IsInsideBaseTypes.
			foreach (ITypeElement type in types)
				if (!type.InReferencedAssembly && !(type is IInterfaceElement))
					result.Add(type);
			return result;
		}
		private static bool IsInsideBaseTypes(IElementCollection baseTypes, ITypeElement activeType, IElement declaration)
		{
			if (baseTypes == null || activeType == null || declaration == null)
				return false;
			ITypeElement declaringType = declaration.ParentType;
			if (declaringType == null)
				return false;
			// Types are matched by full name, so different element objects describing the same
			// type still count as equal.
			if (declaringType.FullName == activeType.FullName)
				return true;
			foreach (ITypeElement baseType in baseTypes)
				if (baseType.FullName == declaringType.FullName)
					return true;
			return false;
		}
		private static bool IsLocalDeclaration(IElement targetElement, IElement declaration)
		{
			if (targetElement == null || declaration == null)
				return false;
			if (declaration.IsParentedBy(targetElement))
				return true;
			// Also treats as local any declaration whose name starts inside the target's first
			// range, such as a variable declared in a method body.
			return targetElement.FirstRange.Contains(declaration.FirstNameRange.Start);
		}
		private static void ResolveDependentMembers(IElementCollection result, IElementCollection baseTypes, IElement element, List<string> namespaces)
		{
			ITypeElement fromType = element.ParentType;
			if (baseTypes == null || fromType == null)
				return;
			IElementCollection references = element.FindAllReferences();
			if (references == null)
				return;
			IMemberElement member;
			foreach (IElement reference in references)
			{
				AddNamespaceDependency(namespaces, reference);
				// The namespace is recorded before filtering, so references from referenced
				// assemblies or unrelated types still add their namespaces.
				if (reference.InReferencedAssembly || !IsInsideBaseTypes(baseTypes, fromType, reference))
					continue;
				if (IsLocalDeclaration(element, reference))
					continue;
				member = reference.ParentMember;
				if (member == null)
					continue;
				if (!result.Contains(member))
				{
					result.Add(member);
					// The dependent side recurses into the member's own dependents, so indirect
					// users are collected too.
					ResolveDependentMembers(result, baseTypes, member, namespaces);
				}
				if (result.Count > INT_MaxElementsCount)
					break;
			}
		}
		private static ScopeResolveResult ResolveScope(IElement element, SourceRange filterRange)
		{
			ScopeResolveResult result = null;
			if (_ScopeResolvingCache.TryGetValue(element, out result))
				return result;
			ReferenceFilter filter = new ReferenceFilter(filterRange);
			ScopeReferencesResolver resolver = new ScopeReferencesResolver(filter);
			result = resolver.Resolve(element);
			// The cached result is returned whatever filterRange a later call passes, because only
			// the element is the key.
			if (!_ScopeResolvingCache.ContainsKey(element))
				_ScopeResolvingCache.Add(element, result);
			return result;
		}
		private static void ResolveReferencedMembers(IElementCollection result, IElementCollection baseTypes, IElement element, List<string> namespaces)
		{
			ITypeElement fromType = element.ParentType;
			if (baseTypes == null || fromType == null)
				return;
			// Limits scope resolution to references within the source of the element's declaring
			// type.
			SourceRange filterRange = fromType.FirstRange.ToSourceRange();
			ScopeResolveResult scopeResolveResult = ResolveScope(element, filterRange);
			IElement[] declarations = scopeResolveResult.Declarations;
			foreach (IElement declaration in declarations)
			{
				AddNamespaceDependency(namespaces, declaration);
				if (declaration.InReferencedAssembly || !IsInsideBaseTypes(baseTypes, fromType, declaration))
					continue;
				if (IsLocalDeclaration(element, declaration))
					continue;
				if (!result.Contains(declaration))
				{
					// Implicit local declarations stay out of the result, but their own references
					// are still followed.
					if (!(declaration is ILocalDeclaration && ((ILocalDeclaration)declaration).IsImplicit))
						result.Add(declaration);
					ResolveReferencedMembers(result, baseTypes, declaration, namespaces);
				}
				if (result.Count > INT_MaxElementsCount)
					break;
			}
		}
		private static SourceTreeResolver Resolver
		{
			get
			{
				if (_SourceTreeResolver == null)
					_SourceTreeResolver = new SourceTreeResolver();
				return _SourceTreeResolver;
			}
		}
		/// <summary>
		/// namespaces is always assigned a new list, so it is non-empty only when resolution runs.
		/// </summary>
		public static IElementCollection GetReferencedMembers(IMemberElement member, out List<string> namespaces)
		{
			namespaces = new List<string>();
			IElementCollection result = new IElementCollection();
			if (member == null)
				return result;
			IElementCollection baseTypes = GetBaseTypes(member);
			if (baseTypes == null)
				return result;
			// Every resolution happens between BeginResolve and EndResolve; CleanUp then nulls the
			// resolver so the next call builds a new one.
			Resolver.BeginResolve();
			try
			{
				ResolveReferencedMembers(result, baseTypes, member, namespaces);
			}
			finally
			{
				Resolver.EndResolve();
				CleanUp();
			}
			return result;
		}
		public static IElementCollection GetDependentMembers(IMemberElement member, out List<string> namespaces)
		{
			namespaces = new List<string>();
			IElementCollection result = new IElementCollection();
			if (member == null)
				return result;
			IElementCollection baseTypes = GetBaseTypes(member);
			if (baseTypes == null)
				return result;
			Resolver.BeginResolve();
			try
			{
				ResolveDependentMembers(result, baseTypes, member, namespaces);
			}
			finally
			{
				Resolver.EndResolve();
				CleanUp();
			}
			return result;
		}
		public static void ClearCache()
		{
			_ScopeResolvingCache.Clear();
		}
	}
}
