using System.Collections.Generic;
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	/// <summary>
	/// Where a local declared without a value is first used by an assignment to it in the same
	/// block, the declaration moves to the assignment and takes its value: "int x; ... x = e;"
	/// becomes "... int x = e;". The assignment must not read the local itself.
	/// </summary>
	public class MoveInitizationToDeclarationNormalizationRule : LocalsNormalizationRule {
		protected override void ProcessLocals(IElement element, VariablesCache cache) {
			foreach (IBaseVariable local in NormalizationUtils.ConvertToList<IBaseVariable>(cache)) {
				Variable declaration = local as Variable;
				if (declaration == null || declaration.Expression != null || NormalizationUtils.IsDetailDeclaration(local))
					continue;
				List<IElement> references = NormalizationUtils.ConvertToList<IElement>(cache.GetReferences(local));
				IAssignmentStatement assignment = GetInitializationAssignment(NormalizationUtils.FirstOrDefault<IElement>(references));
				if (assignment == null || assignment.Parent != declaration.Parent || assignment.Expression == null)
					continue;
				if (references.Count > 1 && references[1].IsParentedBy(assignment))
					continue;
				InitializedVariable initialized = new InitializedVariable(declaration.Name, declaration.Type == null ? null : (TypeReferenceExpression)declaration.Type.Clone(), (Expression)assignment.Expression);
				NormalizationUtils.SetRanges(initialized, assignment);
				initialized.NameRange = references[0].FirstNameRange;
				cache.RemoveReferenceElement(references[0]);
				NormalizationUtils.ReplaceChildElement(assignment, initialized);
				NormalizationUtils.RemoveChildElement(declaration);
				cache.ReplaceDeclaration(declaration, initialized);
			}
		}
	}
}
