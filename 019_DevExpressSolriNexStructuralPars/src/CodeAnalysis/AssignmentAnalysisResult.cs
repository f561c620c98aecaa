/*
 * Lists the possible outcomes of analyzing how a variable is assigned and referenced, including
 * conditional and undetermined cases.
 */
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis {
    public enum AssignmentAnalysisResult {
        NotReferencedAndNotAssigned,
        ReferencedOnly,
        AssignedOnly,
        FirstUseIsAssignment,
        FirstUseIsReference,
        ReferencedBeforeAssigned,
        AssignedBeforeReferenced,
        PossiblyAssigned,
        CanNotBeDetermined
    }
}
