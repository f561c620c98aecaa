/*
 * Offers the same resolution services as the block provider but memoizes them: variable caches are
 * stored per enclosing member and scope resolutions per enclosing type, so repeated requests from
 * elements of the same member or type return the same object. A single SourceTreeResolver with its
 * resolving cache is created lazily and shared by every call. Elements with no member or type key
 * yield null instead of a computed result. Entries are never removed, so later requests get the
 * object built on the first request for that key.
 */
using System.Collections.Generic;
using System.Linq;
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	public class CachingNormalizationResolverProvider : INormalizationResolverProvider {
		private ISourceTreeResolver _CachedResolver = null;
		/// <summary>
		/// Keyed by the element's ParentType and filled by RequestResolvedScope.
		/// </summary>
		private Dictionary<IElement, ScopeResolveResult> _ResolvedScopeCache;
		/// <summary>
		/// Keyed by the member that GetMemberKey returns, so each member holds at most one
		/// VariablesCache.
		/// </summary>
		private Dictionary<IElement, VariablesCache> _VariablesCacheMap;
		public CachingNormalizationResolverProvider() {
			_ResolvedScopeCache = new Dictionary<IElement, ScopeResolveResult>();
			_VariablesCacheMap = new Dictionary<IElement,VariablesCache>();
		}
		#region INormalizationResolverProvider Members
		/// <summary>
		/// Scope results are shared per type, so every element inside one type gets the same
		/// resolution; a null element gives a null key.
		/// </summary>
		private IElement GetTypeKey(IElement element) {
			if(element == null)
				return null;
			return element.ParentType;
		}
		private IElement GetMemberKey(IElement element) {
			IElement result = null;
			if(element is IMemberElement)
				result = element;
			else
				result = element.ParentMethodOrPropertyOrEvent;
			// Accessors inside a property or event are lifted to that property or event, so a
			// getter and a setter of one property share one key and one VariablesCache.
			if(result != null && (result.Parent is IPropertyElement || result.Parent is IEventElement)) {
				result = result.Parent;
			}
			return result;
		}
		public ISourceTreeResolver RequestResolver() {
			if(_CachedResolver != null)
				return _CachedResolver;
			SourceTreeResolver result = new SourceTreeResolver();
			IResolvingCache cache = SourceModelUtils.CreateResolvingCache();
			result.SetResolvingCache(cache);
			_CachedResolver = result;
			return _CachedResolver;
		}
		public VariablesCache RequestVariablesCache(IElement element) {
			if(element == null)
				return null;
			IElement key = GetMemberKey(element);
			if(key == null)
				return null;
			VariablesCache result;
			if(_VariablesCacheMap.TryGetValue(key, out result))
				return result;
			IEnumerable<IElement> variables = NormalizationUtils.GetParamsAndLocals(key);
			IEnumerable<IBaseVariable> list = NormalizationUtils.ConvertToList<IBaseVariable>(variables);
			// The cache keeps the element from the first request for this member, even when later
			// requests come from other elements of it.
			result = new VariablesCache(this, element, list);
			_VariablesCacheMap.Add(key, result);
			return result;
		}
		public ScopeResolveResult RequestResolvedScope(IElement element) {
			if(element == null)
				return null;
			IElement key = GetTypeKey(element);
			if(key == null)
				return null;
			ScopeResolveResult result;
			if(_ResolvedScopeCache.TryGetValue(key, out result))
				return result;
			IElementFilter filter = new ReferenceExpressionBaseFilter();
			ScopeReferencesResolver resolver = new ScopeReferencesResolver(filter, ScopeReferencesFlags.ResolveTypes);
			ISourceTreeResolver sourceResolver = RequestResolver();
			// The whole type is resolved rather than the element, with resolveSingle false, so the
			// one stored result serves every element of the type.
			result = resolver.Resolve(key, false, sourceResolver);
			_ResolvedScopeCache.Add(key, result);
			return result;
		}
		public IElement GetFirstDeclaration(IExpression expr){
	        ISourceTreeResolver sourceResolver = RequestResolver();
			return sourceResolver.FindFirstDeclaration(expr);
		}
		public IElement GetFirstReference(IElement scope, IBaseVariable variable){
	        IEnumerable<IElement> refs = GetReferences(scope, variable, 1);
			return NormalizationUtils.FirstOrDefault<IElement>(refs);
		}
		public IEnumerable<IElement> GetReferences(IElement scope, IBaseVariable local){
			return GetReferences(scope, local, -1);
		}
		/// <summary>
		/// Reference searches are not cached; each call builds a new searcher on the shared
		/// resolver.
		/// </summary>
		public IEnumerable<IElement> GetReferences(IElement scope, IBaseVariable local, int count){
			ISourceTreeResolver sourceResolver = RequestResolver();
			ReferenceSearcher searcher = new ReferenceSearcher(sourceResolver);
			searcher.UseFilters = false;
			searcher.UseProjectCache = false;
			searcher.CheckReferenceLocation = false;
			searcher.UsesExternalResolver = true;
			return searcher.FindLiteReferences(scope, (IElement)local, count);
		}
		#endregion
	}
}
