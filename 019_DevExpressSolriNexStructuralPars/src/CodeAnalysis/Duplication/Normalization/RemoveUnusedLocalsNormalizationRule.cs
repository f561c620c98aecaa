using System.Collections.Generic;
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	/// <summary>
	/// Removes the locals nothing reads or writes, unless their initial value does something
	/// (calls, creates, assigns, increments or decrements).
	/// </summary>
	public class RemoveUnusedLocalsNormalizationRule : LocalsNormalizationRule {
		static bool HasSideEffects(IExpression expression) {
			if (expression == null)
				return false;
			List<IElement> elements = NormalizationUtils.GetElements(expression);
			elements.Add(expression);
			foreach (IElement element in elements)
				if (element is IMethodCallExpression || element is IObjectCreationExpression || element is IAssignmentExpression ||
					element.ElementType == LanguageElementType.PrefixOperator || element.ElementType == LanguageElementType.PostfixOperator)
					return true;
			return false;
		}
		protected override void ProcessLocals(IElement element, VariablesCache cache) {
			foreach (IBaseVariable local in NormalizationUtils.ConvertToList<IBaseVariable>(cache)) {
				IVariableDeclarationStatement declaration = local as IVariableDeclarationStatement;
				if (declaration == null || NormalizationUtils.IsDetailDeclaration(local))
					continue;
				if (NormalizationUtils.FirstOrDefault<IElement>(cache.GetReferences(local)) != null || HasSideEffects(declaration.Expression))
					continue;
				NormalizationUtils.RemoveChildElement(local);
				cache.RemoveDeclaration(local);
			}
		}
	}
}
