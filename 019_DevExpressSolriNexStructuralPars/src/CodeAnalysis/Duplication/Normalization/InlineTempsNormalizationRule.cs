/*
 * Inlines initialized locals by replacing each reference with a clone of the initializer, as long
 * as neither the local nor any variable read by the initializer has been modified before that
 * reference. The cutoff is the earliest modification found among the local's own references and
 * among reads in the initializer. Only references between the declaration and that cutoff are
 * inlined, and the cutoff is widened to an enclosing loop that does not contain the declaration.
 * The declaration is removed only when every reference was inlined and its initializer reassigns
 * nothing. Object-creation initializers and detail declarations are skipped, and a flag can limit
 * inlining to locals with a single reference.
 */
using System.Collections.Generic;
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	public class InlineTempsNormalizationRule : LocalsNormalizationRule {
		/// <summary>
		/// When true, locals referenced more than once are left alone.
		/// </summary>
		private bool _OnlyForOneReference = false;
		public InlineTempsNormalizationRule() : this(false) {
		}
		public InlineTempsNormalizationRule(bool onlyForOneReference) {
			_OnlyForOneReference = onlyForOneReference;
		}
		/// <summary>
		/// A node counts as modified when, through any wrapping parentheses, it is the left side of
		/// an assignment statement or expression, the operand of a prefix or postfix operator, or a
		/// ref or out argument.
		/// </summary>
		private bool CheckModification(IElement element){
			return element != null && 
				(InAssignment(element) || 
				InAssignmentExpression(element) || 
				InUnaryOperator(element) || 
				InArgumentDirectionExpression(element));
		}
		/// <summary>
		/// The upward walk from a reference may pass only through a member access or indexer whose
		/// source is the current node, or through parentheses. So x.Field = 1 and x[i] = 1 count as
		/// modifying x, while Foo(x) stops the walk.
		/// </summary>
		private bool ReferenceParentIsValid(IElement reference, IElement parent) {
			bool isSelfQualified = parent is IElementReferenceExpression && ((IElementReferenceExpression)parent).Source == reference;
			bool isInBrackets = parent is IParenthesizedExpression;
            bool isInBracketsIndexer = parent is IIndexerExpression && ((IIndexerExpression)parent).Source == reference;
			return isSelfQualified || isInBrackets || isInBracketsIndexer;
		}
		/// <summary>
		/// Only unqualified references are checked, so the Field in x.Field returns false on its
		/// own. The loop climbs until it reaches a member element, testing for a modification at
		/// every allowed level.
		/// </summary>
		private bool GetsNewValue(IElementReferenceExpression element){
			if(element == null)
				return false;
			if(element.Source != null)
				return false;
			IElement start = element;
			IElement parent;
			while(start != null && !(start is IMemberElement)){
				if(CheckModification(start))
					return true;
				parent = start.Parent;
				if(!ReferenceParentIsValid(start, parent))
					return false;
				start = parent;
			}
			return false;
		}
		/// <summary>
		/// Returns the first reference in enumeration order that modifies the variable, or null.
		/// </summary>
		private IElement GetFirstModification(IEnumerable<IElement> references) {
			foreach (IElement reference in references) {
				if (GetsNewValue(reference as IElementReferenceExpression))
					return reference;
			}
			return null;
		}
		/// <summary>
		/// Among the references to the variable behind the given reference, returns the first one
		/// in cache order that does not start before it and modifies the variable; the reference
		/// itself qualifies. Returns null when the cache has no declaration for the reference or no
		/// scope.
		/// </summary>
		private IElement GetNearestModificationForReference(VariablesCache cache, IElementReferenceExpression reference){
            IBaseVariable declaration = cache.GetDeclaration(reference);
			if(declaration == null)
				return null;
			IElement start = cache.Scope;
			if(start == null)
				return null;
            IEnumerable<IElement> references = cache.GetReferences(declaration);
			foreach(IElement element in references){
				IElementReferenceExpression elementRef = element as IElementReferenceExpression;
				SourcePoint point = NormalizationUtils.GetLogicalRange(reference).Start;
				if(elementRef != null){
					SourceRange range = NormalizationUtils.GetLogicalRange(elementRef);
					if(!range.StartsBefore(point.Line, point.Offset) && GetsNewValue(elementRef)){
						return element;  
					}
				}
			}
			return null;
		}
		/// <summary>
		/// True for a primitive, or when every expression collected inside it is primitive; null
		/// gives false.
		/// </summary>
		private bool ContainsOnlyPrimitives(IExpression expr){
			if(expr == null)
				return false;
			if(expr is IPrimitiveExpression)
				return true;
			ElementTypeFilter filter = new ElementTypeFilter(typeof(IExpression));
			IEnumerable<IElement> elements = ElementCollector.Collect((IElement)expr, filter);
			foreach(IExpression element in elements){
				if(!(element is IPrimitiveExpression))
					return false;
			}
			return true;
		}
		/// <summary>
		/// For an initializer such as a + b, finds the nearest modification of a and of b at or
		/// after each read and keeps whichever starts first. A purely primitive initializer has
		/// none.
		/// </summary>
		private IElement GetNearestModificationInExpression(VariablesCache cache, IExpression expr ){
			IElement result = null;
			if(expr == null || ContainsOnlyPrimitives(expr))
				return result;
			ElementTypeFilter filter = new ElementTypeFilter(typeof(IElementReferenceExpression));
			var elements = ElementCollector.Collect((IElement)expr, filter);
			foreach(IElementReferenceExpression element in elements){
				IElement evAssignment = GetNearestModificationForReference(cache, element);
				if(evAssignment != null){
					if(result == null || StartsBefore(evAssignment, result)){
						result = evAssignment;
					}
				}
			}
			return result;
		}																																					
		private bool StartsBefore(IElement first, IElement second){
			if(first == null || second == null)
				return false;
			SourcePoint point = NormalizationUtils.GetLogicalRange(second).Start;
			return NormalizationUtils.GetLogicalRange(first).StartsBefore(point.Line, point.Offset);
		}
		private bool StartsAfter(IElement first, IElement second){
			if(first == null || second == null)
				return false;
			SourcePoint point = NormalizationUtils.GetLogicalRange(second).Start;
			return NormalizationUtils.GetLogicalRange(first).StartsAfter(point.Line, point.Offset);
		}
		private bool EndsBefore(IElement first, IElement second){
			if(first == null || second == null)
				return false;
			SourcePoint point = NormalizationUtils.GetLogicalRange(second).Start;
			return NormalizationUtils.GetLogicalRange(first).EndsBefore(point.Line, point.Offset);
		}
		/// <summary>
		/// When the cutoff lies inside loops that do not enclose the declaration, the outermost
		/// such loop becomes the cutoff, since a later iteration could read the modified value.
		/// References must start after the declaration and end before the cutoff. The loop stops at
		/// the first reference starting after the cutoff, which depends on the references being
		/// sorted by position.
		/// </summary>
		private IEnumerable<IElement> GetReferencesBeforeTarget(IBaseVariable declaration, IElement target, IEnumerable<IElement> references){
			List<IElement> result = new List<IElement>();
			if(target == null)
				return result;
			IElement parentLoop = GetParentLoopAfterDeclaration(target, declaration);
			if(parentLoop != null){
				target = parentLoop;
			}
			// An empty list is returned when the cutoff precedes the declaration.
			if(StartsBefore(target, declaration)) // Target before initialization of variable;
				return result;
			foreach(IElement reference in references){
				if(StartsAfter(reference, declaration) && EndsBefore(reference, target))
					result.Add(reference);
				if(StartsAfter(reference, target))
					break; // because it list (already) sorted;
			}
			return result;
		}
		private void InlineLocal(VariablesCache variablesCache, IBaseVariable localDeclaration, IEnumerable<IElement> references, IExpression expression){
			if(expression == null)
				return;
			// Each reference gets its own clone, and the cache is told which reference was
			// replaced by which clone of the expression.
			foreach(IElement reference in references){
				IExpression newExpr = ((IElement)expression).Clone() as IExpression;
				if(newExpr != null){
					NormalizationUtils.ReplaceChildElement(reference, newExpr);
					variablesCache.ReplaceReference(localDeclaration, reference, expression, newExpr);
				}
			}
		}
		private bool ContainsReassignmentsInExpression(IVariableDeclarationStatement local){
			IEnumerable<IElement> declReferences = ElementCollector.Collect(local.Expression, new ElementTypeFilter(typeof(IElementReferenceExpression)));
			foreach(IElementReferenceExpression r in declReferences){
				if(GetsNewValue(r))
					return true;
			}
			return false;
		}
		/// <summary>
		/// The declaration stays when a reference inside its initializer is itself modified, as in
		/// int t = i++.
		/// </summary>
		private void RemoveDeclarationIfNeeded(VariablesCache variablesCache, IVariableDeclarationStatement local){
			if(ContainsReassignmentsInExpression(local))
				return;
			NormalizationUtils.RemoveChildElement(local);
			variablesCache.RemoveDeclaration(local);
		}
		/// <summary>
		/// Uses the earlier of the first self-modifying reference and the earliest modification of
		/// a variable read by the initializer. With no modification, every reference is inlined;
		/// otherwise only those before the cutoff are. For example, with three references where the
		/// second reassigns the local, only the first is inlined and the declaration is kept.
		/// </summary>
		private void InlineLocal(VariablesCache cache, IVariableDeclarationStatement local, List<IElement> references){
			IExpression expr = local.Expression;
			if(expr == null)
				return;
			IElement modification = GetFirstModification(references);
			IElement exprModification = GetNearestModificationInExpression(cache, local.Expression);
			if(modification == null || (exprModification != null && StartsBefore(exprModification, modification))){
				modification = exprModification;
			}
			if(modification == null){ // modification not found
				InlineLocal(cache, local, references, expr);
				RemoveDeclarationIfNeeded(cache, local);
				return;
			}
			// Comparing the two counts lets the declaration be removed only when every original
			// reference is inlined.
			List<IElement> initReferences = NormalizationUtils.ConvertToList<IElement>(references);
			IEnumerable<IElement> refs = GetReferencesBeforeTarget(local, modification, references);
			List<IElement> changedRefs = NormalizationUtils.ConvertToList<IElement>(refs);
			bool removeDeclaration = changedRefs.Count == initReferences.Count; // only if each reference will be inlined
			InlineLocal(cache, local, refs, expr);
			if(removeDeclaration)
				RemoveDeclarationIfNeeded(cache, local);
		}
		/// <summary>
		/// Declarations without an initializer and those whose initializer is an object creation
		/// are excluded.
		/// </summary>
		private bool CanInlineDeclarationExpression(IVariableDeclarationStatement declaration){
			if(declaration == null || declaration.Expression == null)
				return false;
      var checkExpr = declaration.Expression;
			if(checkExpr is IObjectCreationExpression){
				return false;
			}
			return true;
		}
		#region NormalizationRuleBase overrides
		/// <summary>
		/// Each candidate must be an initialized declaration that is not a detail declaration and
		/// has at least one reference; when the single-reference flag is set, it must have exactly
		/// one.
		/// </summary>
		protected override void ProcessLocals(IElement element, VariablesCache cache) {
			List<IBaseVariable> list = NormalizationUtils.ConvertToList<IBaseVariable>(cache);
			foreach (IBaseVariable local in list) {
				if (NormalizationUtils.IsDetailDeclaration(local))
					continue;
				IVariableDeclarationStatement initializedVariable = local as IVariableDeclarationStatement;
				if(!CanInlineDeclarationExpression(initializedVariable))
					continue;
				IEnumerable<IElement> references = cache.GetReferences(local);
				List<IElement> referencesList = NormalizationUtils.ConvertToList<IElement>(references);
				if(references == null || referencesList.Count == 0)
					continue;
				if (_OnlyForOneReference && referencesList.Count > 1)
					continue;
				InlineLocal(cache, initializedVariable, referencesList);
			}
		}
		#endregion
	}
}
