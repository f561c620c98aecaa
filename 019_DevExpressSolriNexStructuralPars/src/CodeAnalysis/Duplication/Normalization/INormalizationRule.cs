/*
 * Describes a rule that reports whether it supports an element and then executes on it, returning
 * an element.
 */
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	public interface INormalizationRule {
		bool Supports(IElement element);
		IElement Execute(IElement element);
		SourceTreeEnumerationMode EnumerationMode { get; }
		SourceTreeNormalizer Normalizer { get;set;}
	}
}
