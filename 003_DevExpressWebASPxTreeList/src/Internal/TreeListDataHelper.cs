namespace DevExpress.Web.ASPxTreeList.Internal {
	/// <summary>
	/// Keeps the node being inserted, for which a fake node stands in the tree unless the popup
	/// edit form shows it. Only the tree list's callbacks, which are not here, start inserting a
	/// node, so there is never a fake node to refresh.
	/// </summary>
	public class TreeListDataHelper {
		public void RefreshFakeNewNode() {
		}
	}
}
