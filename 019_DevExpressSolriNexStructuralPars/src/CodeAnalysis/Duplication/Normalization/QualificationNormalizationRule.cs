using System.Collections.Generic;
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	/// <summary>
	/// Qualifies, member by member, every unqualified reference to a member of the enclosing type
	/// with 'this', through MemberQualificationRule.
	/// </summary>
	public class QualificationNormalizationRule : SinglePassMemberNormalizationRule {
		readonly MemberQualificationRule _QualificationRule = new MemberQualificationRule();
		protected override IElement ExecuteForMember(IElement element) {
			// The references are collected before any is replaced.
			IElementCollection references = ElementCollector.Collect(element, new PredicateElementFilter(_QualificationRule.Supports));
			foreach (IElement reference in references) {
				IElement result = _QualificationRule.Execute(reference);
				if (result != null && result != reference)
					NormalizationUtils.ReplaceChildElement(reference, result);
			}
			return element;
		}
	}
}
