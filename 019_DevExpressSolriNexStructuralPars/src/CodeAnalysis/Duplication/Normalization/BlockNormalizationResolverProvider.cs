/*
 * Supplies normalization rules with resolution services for a code block without keeping
 * per-element results. A single SourceTreeResolver, with its resolving cache, is built lazily and
 * reused by every call, while scope resolution, variable lists and reference searches are
 * recomputed on each request. RequestVariablesCache first clears the resolving cache's
 * sibling-helper data for the enclosing member, then collects that member's parameters and locals.
 * Reference lookups run through a ReferenceSearcher that works on this provider's shared resolver.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication;
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	public class BlockNormalizationResolverProvider : INormalizationResolverProvider {
		/// <summary>
		/// Created on the first RequestResolver call and returned unchanged afterwards, so every
		/// search and scope resolution shares one resolving cache.
		/// </summary>
		private ISourceTreeResolver _CachedResolver = null;
		public BlockNormalizationResolverProvider() {
		}
		#region INormalizationResolverProvider Members
		/// <summary>
		/// A member element is its own key; any other element maps to its enclosing method,
		/// property or event.
		/// </summary>
		private IElement GetMemberKey(IElement element) {
			if (element is IMemberElement)
				return element;
			else
				return element.ParentMethodOrPropertyOrEvent;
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
		public ScopeResolveResult RequestResolvedScope(IElement element) {
			if(element == null)
				return null;
			IElementFilter filter = new ReferenceExpressionBaseFilter();
			ScopeReferencesResolver resolver = new ScopeReferencesResolver(filter, ScopeReferencesFlags.ResolveTypes);
			// A LiteElement is resolved as a single element; any other element is passed with
			// resolveSingle false.
			bool resolveSingle = false;
			if(element is LiteElement)
				resolveSingle = true;
			ISourceTreeResolver sourceResolver = RequestResolver();
			ScopeResolveResult result = resolver.Resolve(element, resolveSingle, sourceResolver);
			return result;
		}
		public VariablesCache RequestVariablesCache(IElement element) {
			if(element == null)
				return null;
			IElement key = GetMemberKey(element);
			ISourceTreeResolver sourceResolver = RequestResolver();
			// The sibling helper cache is cleared only when the resolver's cache is the concrete
			// ResolvingCache, and the clearing happens before the parameters and locals are
			// gathered.
			ResolvingCache resolvingCache = sourceResolver.GetResolvingCache() as ResolvingCache;
			if (resolvingCache != null){
				resolvingCache.ClearSiblingHelperCache(key);
			}
			IEnumerable<IElement> variables = NormalizationUtils.GetParamsAndLocals(key);
			IEnumerable<IBaseVariable> list = NormalizationUtils.ConvertToList<IBaseVariable>(variables);
			// The cache is built around the original element, while its variables come from the
			// member key.
			return new VariablesCache(this, element, list);
		}
		public IElement GetFirstDeclaration(IExpression expr){
	        ISourceTreeResolver sourceResolver = RequestResolver();
			return sourceResolver.FindFirstDeclaration(expr);
		}
		public IElement GetFirstReference(IElement scope, IBaseVariable variable){
	        // Asks the searcher for at most one reference; the two-argument overload passes -1
	        // when all references are wanted.
	        IEnumerable<IElement> refs = GetReferences(scope, variable, 1);
			return NormalizationUtils.FirstOrDefault<IElement>(refs);
		}
		public IEnumerable<IElement> GetReferences(IElement scope, IBaseVariable local){
			return GetReferences(scope, local, -1);
		}
		public IEnumerable<IElement> GetReferences(IElement scope, IBaseVariable local, int count){
			ISourceTreeResolver sourceResolver = RequestResolver();
			ReferenceSearcher searcher = new ReferenceSearcher(sourceResolver);
			// The searcher skips filters, the project cache and location checks, and relies on the
			// resolver handed to it.
			searcher.UseFilters = false;
			searcher.UseProjectCache = false;
			searcher.CheckReferenceLocation = false;
			searcher.UsesExternalResolver = true;
			return searcher.FindLiteReferences(scope, (IElement)local, count);
		}
		#endregion
	}
}
