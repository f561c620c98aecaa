/*
 * Serves as the base for rules that rewrite a member's parameters and locals: ExecuteForMember
 * asks the normalizer for the member's VariablesCache, hands it to ProcessLocals, and returns the
 * member element itself. The protected helpers classify a reference by its parent after skipping
 * any wrapping parentheses. They recognise an assignment target, a prefix or postfix operator
 * operand, and a ref or out argument, and they locate enclosing loops up to the member boundary.
 */
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	public abstract class LocalsNormalizationRule : SinglePassMemberNormalizationRule {
		public LocalsNormalizationRule() {
		}
		private bool IsLoop(IElement element){
			if(element == null)
				return false;
      return element is IForStatement ||
				element is IForEachStatement ||
				element is IWhileStatement ||
				element is IDoStatement;
		}
		/// <summary>
		/// With checkSelf true a loop element is returned itself; otherwise the search starts at
		/// its parent, so element must be non-null. The climb returns null on reaching a member, so
		/// loops outside the current member are never reported.
		/// </summary>
		private IElement GetParentLoop(IElement element, bool checkSelf){
			if(IsLoop(element))
				if(checkSelf)
					return element;
			element = element.Parent;
			while(element != null && !IsLoop(element)){
				if(ElementFilters.IsMember(element))
					return null;
				element = element.Parent;
			}
			return element;
		}
		protected override IElement ExecuteForMember(IElement element) {
			VariablesCache cache = Normalizer.RequestVariablesCache(element);
			// With no cache the element is returned untouched and ProcessLocals is not called.
			if (cache == null)
				return element;
			ProcessLocals(element, cache);
			return element;
		}
		/// <summary>
		/// Returns the outermost loop around startElement that does not contain the declaration, or
		/// null when there is no loop or the innermost one already contains it. For a declaration
		/// placed before for { while { x = 1 } }, the for loop is returned; if the declaration is
		/// inside the for, the while is returned.
		/// </summary>
		protected IElement GetParentLoopAfterDeclaration(IElement startElement, IBaseVariable declaration) {
			IElement target = null;
			IElement loop = GetParentLoop(startElement, true);
			
			while(loop != null){
				if(((IElement)declaration).IsParentedBy(loop)){
					return target;
				}
				else{
					target = loop;
				}
				loop = GetParentLoop(loop, false);
			}
			return target;
		}
		/// <summary>
		/// Climbs through nested parentheses, so for ((x)) it returns the outer parenthesized
		/// expression and the parent checks below see the real context.
		/// </summary>
		protected IElement GetLastParenthesizedExpressionIfNeeded(IElement element) {
			IParenthesizedExpression parent = element.Parent as IParenthesizedExpression;
			if (parent == null)
				return element;
			return GetLastParenthesizedExpressionIfNeeded(parent);
		}
		protected IAssignmentStatement GetInitializationAssignment(IElement reference) {
			if (reference == null)
				return null;
			reference = GetLastParenthesizedExpressionIfNeeded(reference);
			IAssignmentStatement parentStatement = reference.Parent as IAssignmentStatement;
			// Only a reference on the left side counts, so x in y = x is not an initialization of
			// x.
			if (parentStatement != null && parentStatement.LeftSide == reference)
				return parentStatement;
			return null;
		}
		protected IAssignmentExpression GetInitializationAssignmentExpression(IElement reference) {
			if (reference == null)
				return null;
			reference = GetLastParenthesizedExpressionIfNeeded(reference);
			if (reference.Parent is IAssignmentExpression &&
				((IAssignmentExpression)reference.Parent).LeftSide == reference)
				return (IAssignmentExpression)reference.Parent;
			return null;
		}
		protected IUnaryOperatorExpression GetUnaryOperator(IElement reference) {
			if (reference == null)
				return null;
			reference = GetLastParenthesizedExpressionIfNeeded(reference);
			if (reference.Parent is IUnaryOperatorExpression) {
				IUnaryOperatorExpression unaryOperatorExpression = (IUnaryOperatorExpression)reference.Parent;
				// Only prefix and postfix operators count, so a unary operator that is neither is
				// ignored.
				if (unaryOperatorExpression.ElementType == LanguageElementType.PrefixOperator ||
					unaryOperatorExpression.ElementType == LanguageElementType.PostfixOperator)
					return unaryOperatorExpression;
			}
			return null;
		}
		protected IArgumentDirectionExpression GetArgumentDirectionExpression(IElement reference) {
			if (reference == null)
				return null;
			reference = GetLastParenthesizedExpressionIfNeeded(reference);
			if (reference.Parent is IArgumentDirectionExpression) {
				IArgumentDirectionExpression argumentDirectionExpression = (IArgumentDirectionExpression)reference.Parent;
				// Only ref and out arguments count as modifications.
				if (argumentDirectionExpression.Direction == ArgumentDirection.Ref ||
					argumentDirectionExpression.Direction == ArgumentDirection.Out)
					return argumentDirectionExpression;
			}
			return null;
		}
		protected bool InAssignment(IElement reference){
			return GetInitializationAssignment(reference) != null;
		}
		protected bool InAssignmentExpression(IElement reference){
			return GetInitializationAssignmentExpression(reference) != null;
		}
		protected bool InUnaryOperator(IElement reference){
			return GetUnaryOperator(reference) != null;
		}
		protected bool InArgumentDirectionExpression(IElement reference){
			return GetArgumentDirectionExpression(reference) != null;
		}
		protected bool InMethodReferenceExpression(IElement reference) {
			if (reference == null)
				return false;
			return reference.Parent is IMethodReferenceExpression;
		}
		protected abstract void ProcessLocals(IElement element, VariablesCache variablesCache);
	}
}
