namespace DevExpress.SolriNex.StructuralParser
{
	/// <summary>
	/// A rule that rewrites one element of the tree; Supports filters which elements reach Execute,
	/// and EnumerationMode picks how the tree is walked for this rule.
	/// </summary>
	public interface ISourceTreeModificationRule
	{
		bool Supports(LanguageElement element);
		/// <summary>
		/// Returns the element to keep in the tree in place of the one passed in.
		/// </summary>
		LanguageElement Execute(LanguageElement element);
		SourceTreeEnumerationMode EnumerationMode{get;}
	}

	public enum SourceTreeEnumerationMode
	{
		SinglePass,						// This is the most common case. The resolver makes a single pass over the BCL and calls each rule's method with each element.
		SingleRecursivePostOrderPass,	// This requests a logical post-order traversal of the BCL unlike the default (which is simply an enumeration of each element and all its children (i.e. a Pre-Order traversal)).
		MultiRecursivePass				// This also requests a post order traversal but it continues to enumerate until it can make it through with no modifications.  This is the slowest of all the enumeration options.
	}
}
