// Stand-in for the shared enums of the data library that the web and WinForms controls use: a
// three-state boolean whose Default leaves the choice to the control, a column's sort order, the
// kinds of summaries, and the clause sets of a filter column.
namespace DevExpress.Utils {
	public enum DefaultBoolean { True, False, Default }
}
namespace DevExpress.Data {
	public enum ColumnSortOrder { None, Ascending, Descending }
	public enum SummaryType { None, Sum, Min, Max, Count, Average }
}
namespace DevExpress.Data.Filtering.Helpers {
	/// <summary>
	/// The set of clauses a filter column offers: text also matches patterns (Like).
	/// </summary>
	public enum FilterColumnClauseClass { Generic, String }
}
