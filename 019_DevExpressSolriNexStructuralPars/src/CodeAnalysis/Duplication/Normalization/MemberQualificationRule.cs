/*
 * Qualifies unqualified references to members of the current type with this, so x and this.x
 * normalize alike. Supports accepts only element references without a source that are not type
 * references. Execute resolves the declaration and, when its parent type equals the type
 * containing the reference, builds a this-qualified copy reduced to the reference's common type.
 * Every other path returns the element unchanged.
 */
namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization {
	public class MemberQualificationRule : NormalizationRule {
		public MemberQualificationRule() {
		}
		/// <summary>
		/// Keeps the name and logical range of the original reference, and returns null for
		/// anything other than an element reference.
		/// </summary>
		private IElement CreateThisQualifierForElementReference(IReferenceExpression reference) {
			IElementReferenceExpression elementReferenceExpression = reference as IElementReferenceExpression;
			if (elementReferenceExpression == null)
				return null;
			QualifiedElementReference result = new QualifiedElementReference(reference.Name, NormalizationUtils.GetLogicalRange(reference));
			result.Qualifier = new ThisReferenceExpression();
			return result;

		}
		private IElement CreateThisQualifierForMethodReference(IReferenceExpression reference) {
			IMethodReferenceExpression elementReferenceExpression = reference as IMethodReferenceExpression;
			if (elementReferenceExpression == null)
				return null;
			MethodReferenceExpression result = new MethodReferenceExpression(reference.Name, NormalizationUtils.GetLogicalRange(reference));
			result.Qualifier = new ThisReferenceExpression();
			return result;
		}
		/// <summary>
		/// Tries the element-reference form first and the method-reference form second; returns
		/// null when the reference is neither.
		/// </summary>
		private IElement CreateThisQualifier(IReferenceExpression reference) {
			IElement result = CreateThisQualifierForElementReference(reference);
			if (result != null)
				return NormalizationUtils.ReduceToCommonType(reference, result);
			result = CreateThisQualifierForMethodReference(reference);
			if (result != null)
				return NormalizationUtils.ReduceToCommonType(reference, result);
			return null;
		}
		#region NormalizationRule overrides
		public override IElement Execute(IElement element) {
			IReferenceExpression reference = element as IReferenceExpression;
			if (reference == null)
				return element;
			// A fresh resolver is built on every call instead of one taken from the normalizer.
			SourceTreeResolver resolver = new SourceTreeResolver();
			IElement declaration = resolver.FindFirstDeclaration(reference);
			if (declaration == null)
				return element;
			// Only declarations whose direct parent is a type qualify, so locals declared inside a
			// method are left alone.
			ITypeElement declarationParentType = declaration.Parent as ITypeElement;
			if (declarationParentType == null) // it's not a member of some class/type
				return element;
			ITypeElement parentType = element.ParentType;
			if (parentType == null) // there's no parent.
				return element;
			if (TypeComparer.TypesAreEqual(resolver, declarationParentType, parentType)) {
				IElement result = CreateThisQualifier(reference);
				if (result == null)
					return element;
				return result;
			}
			return element;
		}
		public override bool Supports(IElement element) {
			if (element == null)
				return false;
			if (!(element is IElementReferenceExpression))
				return false;
			if (element is ITypeReferenceExpression)
				return false;
			IWithSource parent = element as IWithSource;
			return parent != null && parent.Source == null;
		}
		/// <summary>
		/// Requests the single recursive post-order pass in place of the base single pass.
		/// </summary>
		public override SourceTreeEnumerationMode EnumerationMode {
			get { return SourceTreeEnumerationMode.SingleRecursivePostOrderPass; }
		}
		#endregion
	}
}
