/*
 * Declares what normalization code can request from a provider: a source tree resolver, a resolved
 * scope or variables cache for an element, the first declaration behind an expression, and the
 * first reference or the references to a variable within a scope.
 */
using System.Collections.Generic;
using DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization.Rules;

namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
    public interface INormalizationResolverProvider {
        ISourceTreeResolver RequestResolver();
        ScopeResolveResult RequestResolvedScope(IElement element);
        VariablesCache RequestVariablesCache(IElement element);
        IElement GetFirstDeclaration(IExpression expr);
        IElement GetFirstReference(IElement scope, IBaseVariable variable);
        IEnumerable<IElement> GetReferences(IElement scope, IBaseVariable local);
        /// <summary>
        /// Same lookup as the overload above, with an added count argument.
        /// </summary>
        IEnumerable<IElement> GetReferences(IElement scope, IBaseVariable local, int count);
    }
}
