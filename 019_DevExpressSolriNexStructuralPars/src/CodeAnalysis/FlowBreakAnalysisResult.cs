/*
 * Gives the outcomes of checking whether control flow breaks, and the kinds of element that can
 * break it.
 */
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis {
    public enum FlowBreakAnalysisResult {
        Breaked,
        NotBreaked,
        CanNotBeDetermined
    }

    public enum FlowBreakElementType {
        Continue,
        Break,
        Return,
        Throw,
        None,
        CanNotBeDetermined
    }
}
