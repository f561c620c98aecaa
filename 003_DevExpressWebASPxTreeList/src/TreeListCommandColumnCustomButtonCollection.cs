using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxTreeList {
	/// <summary>
	/// The custom buttons of one command column, which their changes reach.
	/// </summary>
	public class TreeListCommandColumnCustomButtonCollection : Collection {
		public TreeListCommandColumnCustomButtonCollection(TreeListCommandColumn column)
			: base(column) {
		}
		public TreeListCommandColumn Column {
			get { return (TreeListCommandColumn)Owner; }
		}
	}
}
