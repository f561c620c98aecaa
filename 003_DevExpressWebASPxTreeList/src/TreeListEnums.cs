namespace DevExpress.Web.ASPxTreeList {
	public enum TreeListCommandColumnButtonType { Edit, New, Delete, Update, Cancel }
	/// <summary>
	/// In which nodes a custom command button shows.
	/// </summary>
	public enum TreeListCustomButtonVisibility { Hidden, BrowsableNode, EditableNode, AllNodes }
	public enum TreeListColumnEditCaptionLocation { Near, Top, None }
	public enum TreeListExpandCollapseAction { Button, NodeClick, NodeDblClick }
	public enum TreeListPagerMode { ShowAllNodes, ShowPager }
	public enum TreeListEditMode { Inline, EditForm, EditFormAndDisplayNode, PopupEditForm }
}
