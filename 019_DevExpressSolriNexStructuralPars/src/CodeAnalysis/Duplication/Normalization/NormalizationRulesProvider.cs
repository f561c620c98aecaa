/*
 * Supplies ordered rule sets, and each Get call yields new rule instances. The consolidation set
 * only qualifies and renames locals. The default set adds local sorting, initialization moving,
 * temp inlining, clash cleaning, unused-local removal and parameter sorting before renaming locals
 * and parameters. The block set is the default set without qualification.
 */
using System.Collections.Generic;
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	public abstract class NormalizationRulesProvider {
		public abstract IEnumerable<INormalizationRule> Get();
	}
	public class ConsolidationNormalizationRulesProvider : NormalizationRulesProvider {
		public override IEnumerable<INormalizationRule> Get() {
			yield return new QualificationNormalizationRule();
			yield return new RenameLocalsNormalizationRule();
		}
	}
	public class DefaultNormalizationRulesProvider : NormalizationRulesProvider {
		public override IEnumerable<INormalizationRule> Get() {
			yield return new QualificationNormalizationRule();
			yield return new SortLocalsNormalizationRule();
			yield return new MoveInitizationToDeclarationNormalizationRule();
			yield return new InlineTempsNormalizationRule();
			yield return new CleanVariablesNormalizationRule();
			yield return new RemoveUnusedLocalsNormalizationRule();
			yield return new SortParametersNormalizationRule();
			yield return new RenameLocalsAndParamsNormalizationRule();
		}
	}
	public class BlockNormalizationRulesProvider : NormalizationRulesProvider {
		public override IEnumerable<INormalizationRule> Get() {
			yield return new SortLocalsNormalizationRule();
			yield return new MoveInitizationToDeclarationNormalizationRule();
			yield return new InlineTempsNormalizationRule();
			yield return new CleanVariablesNormalizationRule();
			yield return new RemoveUnusedLocalsNormalizationRule();
			yield return new SortParametersNormalizationRule();
			yield return new RenameLocalsAndParamsNormalizationRule();
		}
	}
}
