/*
 * Removes locals whose names clash with a parameter name of the same member. A clashing local
 * without an initializer is deleted, and an initialized one is rewritten into a plain assignment
 * to that name. The shared VariablesCache is updated before the tree is edited, so its declaration
 * and reference data follow each change.
 */
using System;
using System.Collections.Generic;
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	public class CleanVariablesNormalizationRule : LocalsNormalizationRule {
		public CleanVariablesNormalizationRule() {
		}
		/// <summary>
		/// Builds name = clone of the initializer with the declaration's ranges and reduces it to
		/// the common type of the original. It then moves cached references from the old
		/// initializer to the new one, drops the declaration from the cache, and only then swaps
		/// the new statement into the tree.
		/// </summary>
		private void ConvertVariableToAssignment(VariablesCache cache, IVariableDeclarationStatement initializedVariable){
			if(initializedVariable == null)
				return;
			Assignment leftAssignment = new Assignment();
			NormalizationUtils.SetRanges(leftAssignment, initializedVariable);
			leftAssignment.SetLeftSide(new ElementReferenceExpression(initializedVariable.Name));
			IExpression expr = initializedVariable.Expression;
			if(expr != null){
				IExpression cloned = ((IElement)expr).Clone() as IExpression;
				Expression clonedExpr = NormalizationUtils.ConvertToLanguageElement(cloned) as Expression;
				if(clonedExpr != null)
					leftAssignment.SetExpression(clonedExpr);
			}
			IElement newInitializedVariable = NormalizationUtils.ReduceToCommonType(initializedVariable, leftAssignment);
			IAssignmentStatement assignment = newInitializedVariable as IAssignmentStatement;
			cache.ReplaceReferences(initializedVariable.Expression, assignment.Expression);
			cache.RemoveDeclaration(initializedVariable);
			NormalizationUtils.ReplaceChildElement(initializedVariable, newInitializedVariable);
		}
		private void CleanVariable(VariablesCache cache, IBaseVariable local){
			IVariableDeclarationStatement initializedVariable = local as IVariableDeclarationStatement;
			// A clashing local that is not an initialized declaration, or that has no initializer,
			// is removed from both the cache and the tree.
			if(initializedVariable == null || initializedVariable.Expression == null){
				cache.RemoveDeclaration(local, true);
				NormalizationUtils.RemoveChildElement(local);
				return;
			}
			ConvertVariableToAssignment(cache, initializedVariable);
		}
		protected override void ProcessLocals(IElement element, VariablesCache cache) {
			// Parameters are taken out of the working list, so only locals are compared against
			// parameter names. For example, with parameter x and locals x and y, local x is
			// cleaned and y is kept.
			List<IBaseVariable> list = NormalizationUtils.ConvertToList<IBaseVariable>(cache);
			List<IParameterElement> parameters = NormalizationUtils.GetParametersList(cache);
			DictionaryBasedHashSet<string> names = new DictionaryBasedHashSet<string>();
			foreach (IParameterElement parameter in parameters) {
				if (!names.Contains(parameter.Name))
					names.Add(parameter.Name);
				list.Remove(parameter as IBaseVariable);
			}
			foreach(IBaseVariable local in list){
				if(names.Contains(local.Name))
					CleanVariable(cache, local);
			}
		}
	}
}
