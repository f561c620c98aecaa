using System;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxTreeList;
using Xunit;

namespace Tests.TreeList {
    public class TreeListTests {
        static int CountLayoutChanges(ASPxTreeList treeList, Action change) {
            int count = 0;
            EventHandler handler = delegate { count++; };
            treeList.LayoutChanged += handler;
            change();
            treeList.LayoutChanged -= handler;
            return count;
        }

        static void AssertEditor<TColumn, TEditor>(TColumn column, Func<TColumn, TEditor> typedEditor, bool ownedByColumn)
            where TColumn : TreeListEditDataColumn where TEditor : EditPropertiesBase {
            TEditor editor = typedEditor(column);
            Assert.NotNull(editor);
            Assert.Same(editor, column.PropertiesEdit);
            Assert.Same(ownedByColumn ? column : null, editor.Owner);
        }

        [Fact]
        public void EachColumnTypeCreatesItsEditorSettingsOnce() {
            AssertEditor(new TreeListHyperLinkColumn(), c => c.PropertiesHyperLink, true);
            AssertEditor(new TreeListComboBoxColumn(), c => c.PropertiesComboBox, true);
            AssertEditor(new TreeListButtonEditColumn(), c => c.PropertiesButtonEdit, true);
            AssertEditor(new TreeListDropDownEditColumn(), c => c.PropertiesDropDownEdit, true);
            AssertEditor(new TreeListProgressBarColumn(), c => c.PropertiesProgressBar, false);
            AssertEditor(new TreeListColorEditColumn(), c => c.PropertiesColorEdit, false);
            AssertEditor(new TreeListTimeEditColumn(), c => c.PropertiesTimeEdit, false);
            AssertEditor(new TreeListBinaryImageColumn(), c => c.PropertiesBinaryImage, false);
            AssertEditor(new TreeListImageColumn(), c => c.PropertiesImage, false);

            // Image columns never sort, whatever is set; other data columns keep what is set.
            foreach(TreeListDataColumn column in new TreeListDataColumn[] { new TreeListImageColumn(), new TreeListBinaryImageColumn(), new TreeListTimeEditColumn() }) {
                column.AllowSort = DefaultBoolean.True;
                column.SortIndex = 0;
                column.SortOrder = ColumnSortOrder.Ascending;
                bool sorts = !(column is TreeListImageColumn || column is TreeListBinaryImageColumn);
                Assert.Equal(sorts ? DefaultBoolean.True : DefaultBoolean.False, column.AllowSort);
                Assert.Equal(sorts ? 0 : -1, column.SortIndex);
                Assert.Equal(sorts ? ColumnSortOrder.Ascending : ColumnSortOrder.None, column.SortOrder);
            }
        }

        [Fact]
        public void CommandColumnButtonChangesReachTheTreeListOnce() {
            ASPxTreeList treeList = new ASPxTreeList();
            TreeListCommandColumn column = new TreeListCommandColumn();
            treeList.Columns.Add(column);
            Assert.Equal(new[] { TreeListCommandColumnButtonType.Edit, TreeListCommandColumnButtonType.New, TreeListCommandColumnButtonType.Delete, TreeListCommandColumnButtonType.Update, TreeListCommandColumnButtonType.Cancel },
                new[] { column.EditButton.Type, column.NewButton.Type, column.DeleteButton.Type, column.UpdateButton.Type, column.CancelButton.Type });
            Assert.False(column.EditButton.Visible);
            Assert.Equal(ButtonType.Link, column.ButtonType);

            // A button's change, and its image's, reach the tree list once; setting the same value again doesn't.
            Assert.Equal(1, CountLayoutChanges(treeList, () => { column.EditButton.Visible = true; column.EditButton.Visible = true; }));
            Assert.Equal(1, CountLayoutChanges(treeList, () => column.EditButton.Image.Url = "edit.png"));
            Assert.Equal(1, CountLayoutChanges(treeList, () => column.ButtonType = ButtonType.Button));

            TreeListCommandColumnCustomButton button = new TreeListCommandColumnCustomButton();
            Assert.Equal(0, CountLayoutChanges(treeList, () => button.Text = "Copy"));
            column.CustomButtons.Add(button);
            Assert.Equal(1, CountLayoutChanges(treeList, () => button.ID = "copy"));
            Assert.Equal(1, CountLayoutChanges(treeList, () => button.Text = ""));
            Assert.Equal(1, CountLayoutChanges(treeList, () => button.Image.Url = "copy.png"));
        }

        [Fact]
        public void SettingsClampsAndChecks() {
            ASPxTreeList treeList = new ASPxTreeList();
            Assert.Equal(0, CountLayoutChanges(treeList, () => treeList.SettingsEditing.EditFormColumnCount = -3));
            Assert.Equal(1, treeList.SettingsEditing.EditFormColumnCount);
            TreeListDataColumn column = new TreeListTimeEditColumn();
            treeList.Columns.Add(column);
            Assert.Equal(2, CountLayoutChanges(treeList, () => { column.EditFormSettings.ColumnSpan = 0; column.EditFormSettings.RowSpan = 3; column.EditFormSettings.RowSpan = -1; }));
            Assert.Equal(1, column.EditFormSettings.ColumnSpan);
            Assert.Equal(1, column.EditFormSettings.RowSpan);

            Assert.Throws<ArgumentOutOfRangeException>(() => treeList.SettingsPager.PageSize = 0);
            Assert.Equal(10, treeList.SettingsPager.PageSize);
            Assert.Throws<ArgumentOutOfRangeException>(() => treeList.SettingsLoadingPanel.Delay = -1);
            treeList.SettingsLoadingPanel.Delay = 0;
            Assert.Equal(0, treeList.SettingsLoadingPanel.Delay);

            Assert.Equal(0, CountLayoutChanges(treeList, () => { treeList.SettingsBehavior.AllowSort = true; treeList.SettingsBehavior.DisablePartialUpdate = true; treeList.SettingsCookies.Enabled = true; }));
            Assert.Equal(3, CountLayoutChanges(treeList, () => { treeList.SettingsBehavior.AllowSort = false; treeList.SettingsSelection.Enabled = true; treeList.SettingsPager.PageSize = 5; }));
        }

        static object RoundTrip(IStateManager source) {
            StringWriter writer = new StringWriter();
            new LosFormatter().Serialize(writer, source.SaveViewState());
            return new LosFormatter().Deserialize(writer.ToString());
        }

        [Fact]
        public void AssignAndViewStateCarryButtonsColumnsAndSettings() {
            TreeListCommandColumn source = new TreeListCommandColumn("Actions");
            source.ButtonType = ButtonType.Image;
            source.DeleteButton.Visible = true;
            source.DeleteButton.Image.Url = "delete.png";
            TreeListCommandColumnCustomButton custom = new TreeListCommandColumnCustomButton();
            custom.ID = "copy";
            custom.Visibility = TreeListCustomButtonVisibility.AllNodes;
            source.CustomButtons.Add(custom);

            TreeListCommandColumn copy = new TreeListCommandColumn();
            TreeListCommandColumnButton deleteButton = copy.DeleteButton;
            copy.Assign(source);
            Assert.Equal("Actions", copy.Caption);
            Assert.Equal(ButtonType.Image, copy.ButtonType);
            Assert.Same(deleteButton, copy.DeleteButton);
            Assert.True(copy.DeleteButton.Visible);
            Assert.Equal("delete.png", copy.DeleteButton.Image.Url);
            TreeListCommandColumnCustomButton customCopy = (TreeListCommandColumnCustomButton)copy.CustomButtons[0];
            Assert.NotSame(custom, customCopy);
            Assert.Same(copy.CustomButtons, customCopy.Collection);
            Assert.Equal("copy", customCopy.ID);
            Assert.Equal(TreeListCustomButtonVisibility.AllNodes, customCopy.Visibility);

            // What changes after tracking is saved; a custom button added then comes back whole.
            TreeListCommandColumn tracked = new TreeListCommandColumn("Before");
            ((IStateManager)tracked).TrackViewState();
            tracked.EditButton.Visible = true;
            tracked.EditButton.Image.Url = "edit.png";
            tracked.CustomButtons.Add(customCopy);
            TreeListCommandColumn loaded = new TreeListCommandColumn();
            ((IStateManager)loaded).TrackViewState();
            ((IStateManager)loaded).LoadViewState(RoundTrip(tracked));
            Assert.Equal("", loaded.Caption);
            Assert.True(loaded.EditButton.Visible);
            Assert.Equal("edit.png", loaded.EditButton.Image.Url);
            Assert.Equal(1, loaded.CustomButtons.Count);
            Assert.Equal("copy", ((TreeListCommandColumnCustomButton)loaded.CustomButtons[0]).ID);
            Assert.Equal(TreeListCustomButtonVisibility.AllNodes, ((TreeListCommandColumnCustomButton)loaded.CustomButtons[0]).Visibility);

            TreeListComboBoxColumn dataColumn = new TreeListComboBoxColumn();
            ((IStateManager)dataColumn).TrackViewState();
            dataColumn.EditFormSettings.ColumnSpan = 3;
            dataColumn.EditFormSettings.CaptionLocation = TreeListColumnEditCaptionLocation.Top;
            dataColumn.SortOrder = ColumnSortOrder.Descending;
            TreeListComboBoxColumn loadedColumn = new TreeListComboBoxColumn();
            ((IStateManager)loadedColumn).LoadViewState(RoundTrip(dataColumn));
            Assert.Equal(3, loadedColumn.EditFormSettings.ColumnSpan);
            Assert.Equal(TreeListColumnEditCaptionLocation.Top, loadedColumn.EditFormSettings.CaptionLocation);
            Assert.Equal(ColumnSortOrder.Descending, loadedColumn.SortOrder);

            ASPxTreeList treeList = new ASPxTreeList(), other = new ASPxTreeList();
            treeList.SettingsLoadingPanel.Delay = 50;
            treeList.SettingsLoadingPanel.ShowOnPostBacks = true;
            other.SettingsLoadingPanel.Assign(treeList.SettingsLoadingPanel);
            Assert.Equal(50, other.SettingsLoadingPanel.Delay);
            Assert.True(other.SettingsLoadingPanel.ShowOnPostBacks);
            ((IStateManager)treeList.SettingsPager).TrackViewState();
            treeList.SettingsPager.PageSize = 25;
            ((IStateManager)other.SettingsPager).LoadViewState(RoundTrip(treeList.SettingsPager));
            Assert.Equal(25, other.SettingsPager.PageSize);
            Assert.Equal(PagerPosition.Bottom, other.SettingsPager.Position);
        }
    }
}
