using System;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.ASPxTreeList;

// Does the page's part: builds a tree list's columns and settings as markup would, then prints
// them, telling which changes made the tree list lay itself out again.
//   mono TreeListExample.exe
class Program {
	static bool layoutChanged;

	static void Change(string what, Action change) {
		layoutChanged = false;
		change();
		Console.WriteLine("  {0}{1}", what, layoutChanged ? " (layout changed)" : "");
	}
	static void Main() {
		ASPxTreeList treeList = new ASPxTreeList();
		treeList.LayoutChanged += delegate { layoutChanged = true; };

		TreeListComboBoxColumn status = new TreeListComboBoxColumn();
		status.Caption = "Status";
		TreeListProgressBarColumn progress = new TreeListProgressBarColumn();
		progress.Caption = "Progress";
		TreeListImageColumn photo = new TreeListImageColumn();
		photo.Caption = "Photo";
		TreeListCommandColumn commands = new TreeListCommandColumn("Actions");
		foreach(TreeListColumn column in new TreeListColumn[] { status, progress, photo, commands })
			treeList.Columns.Add(column);

		Console.WriteLine("Changes:");
		Change("status edit form ColumnSpan = 2", delegate { status.EditFormSettings.ColumnSpan = 2; });
		Change("status edit form RowSpan = 0", delegate { status.EditFormSettings.RowSpan = 0; });
		Change("photo AllowSort = True", delegate { photo.AllowSort = DefaultBoolean.True; });
		Change("Edit and New buttons shown", delegate { commands.EditButton.Visible = commands.NewButton.Visible = true; });
		Change("ButtonType = Button", delegate { commands.ButtonType = ButtonType.Button; });
		TreeListCommandColumnCustomButton copy = new TreeListCommandColumnCustomButton();
		commands.CustomButtons.Add(copy);
		Change("custom button Copy in all nodes", delegate { copy.ID = "Copy"; copy.Visibility = TreeListCustomButtonVisibility.AllNodes; });
		Change("editing Mode = PopupEditForm", delegate { treeList.SettingsEditing.Mode = TreeListEditMode.PopupEditForm; });
		Change("EditFormColumnCount = 0", delegate { treeList.SettingsEditing.EditFormColumnCount = 0; });
		Change("pager Mode = ShowPager, PageSize = 20", delegate {
			treeList.SettingsPager.Mode = TreeListPagerMode.ShowPager;
			treeList.SettingsPager.PageSize = 20;
		});
		Change("loading panel Delay = 0", delegate { treeList.SettingsLoadingPanel.Delay = 0; });

		Console.WriteLine("Columns:");
		foreach(TreeListColumn column in treeList.Columns) {
			Console.Write("  {0} ({1})", column.Caption, column.GetType().Name);
			TreeListEditDataColumn dataColumn = column as TreeListEditDataColumn;
			if(dataColumn != null)
				Console.Write(": editor {0}, edit form {1}x{2}, sort {3}", dataColumn.PropertiesEdit.GetType().Name,
					dataColumn.EditFormSettings.ColumnSpan, dataColumn.EditFormSettings.RowSpan, dataColumn.AllowSort);
			Console.WriteLine();
		}
		Console.WriteLine("  buttons: {0}; Edit {1}, New {2}, Delete {3}; custom {4} ({5})", commands.ButtonType,
			commands.EditButton.Visible, commands.NewButton.Visible,
			commands.DeleteButton.Visible, copy.ID, copy.Visibility);
		Console.WriteLine("Settings:");
		Console.WriteLine("  behavior: sort {0}, drag columns {1}, expand by {2}", treeList.SettingsBehavior.AllowSort,
			treeList.SettingsBehavior.AllowDragDrop, treeList.SettingsBehavior.ExpandCollapseAction);
		Console.WriteLine("  pager: {0} at {1}, {2} nodes a page", treeList.SettingsPager.Mode, treeList.SettingsPager.Position,
			treeList.SettingsPager.PageSize);
		Console.WriteLine("  editing: {0}, {1} edit form columns, confirm delete {2}", treeList.SettingsEditing.Mode,
			treeList.SettingsEditing.EditFormColumnCount, treeList.SettingsEditing.ConfirmDelete);
		Console.WriteLine("  loading panel: delay {0} ms; selection {1}; cookies {2}", treeList.SettingsLoadingPanel.Delay,
			treeList.SettingsSelection.Enabled, treeList.SettingsCookies.Enabled);
	}
}
