/*
 * Defines the defaults for normalization rules: Execute yields null, every element is supported,
 * and a single-pass enumeration is requested. The owning SourceTreeNormalizer is exposed through
 * Normalizer for subclasses to query.
 */
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	public abstract class NormalizationRule : INormalizationRule {
		private SourceTreeNormalizer _Normalizer = null;
		public virtual IElement Execute(IElement element) {
			return null;
		}
		public virtual bool Supports(IElement element) {
			return true;
		}
		public virtual SourceTreeEnumerationMode EnumerationMode{
			get { return SourceTreeEnumerationMode.SinglePass; }
		}
		public SourceTreeNormalizer Normalizer {
			get { return _Normalizer; }
			set { _Normalizer = value; }
		}
	}
}
