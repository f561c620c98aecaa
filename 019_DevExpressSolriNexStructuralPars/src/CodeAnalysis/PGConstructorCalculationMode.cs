/*
 * Two internal calculation modes: Sequence or Parallel.
 */
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis {
    internal enum PGConstructorCalculationMode {
        Sequence,
        Parallel
    }
}
