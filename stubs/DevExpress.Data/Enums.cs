// Stand-in for the shared enums of the data library that the web and WinForms controls use: a
// three-state boolean whose Default leaves the choice to the control, and a column's sort order.
namespace DevExpress.Utils {
	public enum DefaultBoolean { True, False, Default }
}
namespace DevExpress.Data {
	public enum ColumnSortOrder { None, Ascending, Descending }
}
