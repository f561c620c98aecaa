namespace DevExpress.Web.ASPxTreeList.Internal {
	/// <summary>
	/// Keeps the node being inserted: while a new node is edited, a fake node stands for it under
	/// its parent in the tree, except when the popup edit form shows it instead.
	/// </summary>
	public class TreeListDataHelper {
		readonly ASPxTreeList treeList;
		string newNodeParentKey;

		public TreeListDataHelper(ASPxTreeList treeList) {
			this.treeList = treeList;
		}
		public bool IsNewNodeEditing { get { return newNodeParentKey != null; } }
		/// <summary>
		/// The parent key of the fake new node in the tree; null when there is none.
		/// </summary>
		public string FakeNewNodeParentKey { get; private set; }

		public void RefreshFakeNewNode() {
			FakeNewNodeParentKey = IsNewNodeEditing && !treeList.SettingsEditing.IsPopupEditForm ? newNodeParentKey : null;
		}
	}
}
