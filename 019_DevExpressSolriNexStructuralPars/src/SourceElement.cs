/*
 * Declares a reference-found event handler and enums for search scope, search target and type
 * variable fixing state.
 */
using EnvDTE;
using DevExpress.SolriNex.Common;

namespace DevExpress.SolriNex.StructuralParser {
	public delegate void ReferenceFoundEventHandler(object sender, IElement reference);
	public enum SearchScope {
		ThisDeclaration,
		AllPartialClasses
	}
	public enum SearchTarget {
		Renaming,
		DeclarationChange,
		Navigation
	}
	public enum TypeVariableState {
		UnFixed,
		Fixed
	}
}
