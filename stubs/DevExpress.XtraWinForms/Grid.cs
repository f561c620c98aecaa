// Stand-in for the DevExpress WinForms controls, built on System.Windows.Forms: the grid. A
// GridControl shows its MainView (a GridView) in a DataGridView: the view's visible columns, in
// VisibleIndex order, filled from the DataSource's rows (objects of a list, rows of a DataTable) by
// FieldName, sorted by SortInfo and grouped by its first GroupCount sort columns. Row handles are
// the positions of the data rows as shown (0, 1, ...); group rows have negative handles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class EmbeddedNavigator
    {
        public string Name { get; set; }
    }

    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var view in views) Add(view); }
    }

    public class GridControl : Control, ISupportInitialize
    {
        /// <summary>The handle of no row.</summary>
        internal const int InvalidRowHandle = int.MinValue;

        private object dataSource;
        private BaseView mainView;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                BackgroundColor = SystemColors.Window,
            };
            Controls.Add(Grid);
            Grid.Click += (s, e) => { OnClick(e); mainView?.RaiseClick(); };
            Grid.DoubleClick += (s, e) => { OnDoubleClick(e); mainView?.RaiseDoubleClick(); };
        }

        /// <summary>The DataGridView that shows the main view.</summary>
        internal DataGridView Grid { get; private set; }

        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public EmbeddedNavigator EmbeddedNavigator { get; } = new EmbeddedNavigator();
        public bool FormsUseDefaultLookAndFeel { get; set; } = true;

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null) value.GridControl = this;
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                mainView?.OnDataSourceChanged();
            }
        }

        public void BeginInit() { }
        public void EndInit() { mainView?.Populate(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public event EventHandler Click;
        public event EventHandler DoubleClick;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value != null) Attach(value.Grid);
                Populate();
            }
        }

        /// <summary>True between BeginInit and EndInit, when the view is not yet shown.</summary>
        protected bool Initializing { get; private set; }

        public void BeginInit() { Initializing = true; }
        public void EndInit() { Initializing = false; Populate(); }

        internal void RaiseClick() { Click?.Invoke(this, EventArgs.Empty); }
        internal void RaiseDoubleClick() { DoubleClick?.Invoke(this, EventArgs.Empty); }

        internal abstract void OnDataSourceChanged();

        /// <summary>Joins the view to the DataGridView that shows it.</summary>
        internal abstract void Attach(DataGridView grid);

        /// <summary>Shows the grid control's data as the view says.</summary>
        internal abstract void Populate();
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus }

    /// <summary>Raised before a grid view shows a context menu, so that its items can be changed.</summary>
    public class PopupMenuShowingEventArgs : EventArgs { }

    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowPreviewLines { get; set; } = true;
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool InvertSelection { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
    }

    /// <summary>The rows of the grid control's DataSource in a table of the view's columns.</summary>
    public class GridView : BaseView
    {
        private readonly List<object> rows = new List<object>();
        private readonly List<int> handleOfGridRow = new List<int>();
        private IList sourceList;
        private IBindingList watchedList;
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private bool showing;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; private set; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        /// <summary>How many of the first SortInfo columns the rows are grouped by.</summary>
        public int GroupCount { get; set; }

        /// <summary>The number of data rows.</summary>
        public int RowCount { get { return rows.Count; } }

        /// <summary>The handle of the focused row (a group row's is negative), or InvalidRowHandle when there are no rows.</summary>
        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set
            {
                if (value >= rows.Count) value = rows.Count - 1;
                if (value < 0 && !handleOfGridRow.Contains(value)) return;
                focusedRowHandle = value;
                ShowFocus();
            }
        }

        /// <summary>The data row (list object or DataRowView) of a row handle, or null for a group row or no row.</summary>
        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
        }

        /// <summary>The handle of the row that shows the DataSource's row at dataSourceIndex.</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            if (sourceList == null || dataSourceIndex < 0 || dataSourceIndex >= sourceList.Count) return GridControl.InvalidRowHandle;
            int handle = rows.IndexOf(sourceList[dataSourceIndex]);
            return handle < 0 ? GridControl.InvalidRowHandle : handle;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var row = GetRow(rowHandle);
            return row == null ? null : DataValues.FieldValue(row, fieldName);
        }

        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(focusedRowHandle, fieldName); }

        public void ExpandAllGroups() { ShowGroups(true); }

        public void CollapseAllGroups() { ShowGroups(false); }

        private void ShowGroups(bool expanded)
        {
            if (GridControl == null || GroupCount <= 0) return;
            if (!expanded && focusedRowHandle >= 0) FocusedRowHandle = handleOfGridRow.FirstOrDefault(h => h < 0);
            var grid = GridControl.Grid;
            for (int i = 0; i < handleOfGridRow.Count; i++)
                if (handleOfGridRow[i] >= 0) grid.Rows[i].Visible = expanded;
        }

        internal override void OnDataSourceChanged()
        {
            focusedRowHandle = 0;
            Populate();
        }

        internal override void Populate()
        {
            if (Initializing || GridControl == null) return;
            var grid = GridControl.Grid;
            showing = true;
            WatchList(GridControl.DataSource == null ? null : ListBindingHelper.GetList(GridControl.DataSource) as IList);
            SortRows();

            var groupColumns = SortInfo.Take(GroupCount).Select(s => s.Column).ToList();
            var shown = Columns.Where(c => c.Visible && !groupColumns.Contains(c)).OrderBy(c => c.VisibleIndex).ToList();
            grid.Rows.Clear();
            grid.Columns.Clear();
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            grid.CellBorderStyle = OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.None;
            grid.ReadOnly = !OptionsBehavior.Editable;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (Appearance.HeaderPanel.Font != null) grid.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
            foreach (var column in shown)
            {
                var gridColumn = new DataGridViewTextBoxColumn
                {
                    Name = column.Name ?? column.FieldName,
                    HeaderText = column.Caption ?? column.FieldName,
                    ReadOnly = !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                    Tag = column,
                };
                if (column.Width > 0) { gridColumn.Width = column.Width; gridColumn.FillWeight = column.Width; }
                grid.Columns.Add(gridColumn);
            }

            handleOfGridRow.Clear();
            object[] groupKey = null;
            for (int handle = 0; handle < rows.Count; handle++)
            {
                var key = groupColumns.Select(c => DataValues.FieldValue(rows[handle], c.FieldName)).ToArray();
                if (groupColumns.Count > 0 && (groupKey == null || !key.SequenceEqual(groupKey)) && shown.Count > 0)
                {
                    groupKey = key;
                    int index = grid.Rows.Add();
                    grid.Rows[index].Cells[0].Value = string.Join(" - ", groupColumns.Select((c, i) => (c.Caption ?? c.FieldName) + ": " + key[i]));
                    grid.Rows[index].DefaultCellStyle.Font = new Font(grid.Font, FontStyle.Bold);
                    handleOfGridRow.Add(-1 - handleOfGridRow.Count(h => h < 0));
                }
                if (shown.Count > 0) grid.Rows.Add(shown.Select(c => DataValues.FieldValue(rows[handle], c.FieldName)).ToArray());
                handleOfGridRow.Add(handle);
            }
            if (shown.Count == 0) handleOfGridRow.Clear();
            showing = false;
            FocusedRowHandle = rows.Count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(focusedRowHandle, rows.Count - 1));
            if (rows.Count == 0) focusedRowHandle = GridControl.InvalidRowHandle;
        }

        /// <summary>Follows the changes of a list that reports them (a DataTable's view, a binding list).</summary>
        private void WatchList(IList list)
        {
            if (watchedList != null) watchedList.ListChanged -= ListChanged;
            sourceList = list;
            watchedList = list as IBindingList;
            if (watchedList != null) watchedList.ListChanged += ListChanged;
        }

        private void ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!showing) Populate();
        }

        private void SortRows()
        {
            rows.Clear();
            if (sourceList == null) return;
            IEnumerable<object> sorted = sourceList.Cast<object>().ToList();
            IOrderedEnumerable<object> ordered = null;
            foreach (var sort in SortInfo.Where(s => s.SortOrder != ColumnSortOrder.None))
            {
                string field = sort.Column.FieldName;
                Func<object, object> key = row => DataValues.FieldValue(row, field);
                bool descending = sort.SortOrder == ColumnSortOrder.Descending;
                ordered = ordered == null
                    ? (descending ? sorted.OrderByDescending(key, Comparer<object>.Default) : sorted.OrderBy(key, Comparer<object>.Default))
                    : (descending ? ordered.ThenByDescending(key, Comparer<object>.Default) : ordered.ThenBy(key, Comparer<object>.Default));
            }
            rows.AddRange(ordered ?? sorted);
        }

        private void ShowFocus()
        {
            if (GridControl == null || showing) return;
            var grid = GridControl.Grid;
            int index = handleOfGridRow.IndexOf(focusedRowHandle);
            if (index < 0 || grid.Columns.Count == 0 || !grid.Rows[index].Visible) return;
            showing = true;
            grid.CurrentCell = grid.Rows[index].Cells[0];
            showing = false;
        }

        /// <summary>Joins the view to the DataGridView's current row and its painting of editor columns.</summary>
        internal override void Attach(DataGridView grid)
        {
            grid.CurrentCellChanged += (s, e) =>
            {
                if (showing || GridControl == null || GridControl.Grid != grid || grid.CurrentCell == null) return;
                int index = grid.CurrentCell.RowIndex;
                if (index >= 0 && index < handleOfGridRow.Count) focusedRowHandle = handleOfGridRow[index];
            };
            grid.CellPainting += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || GridControl == null || GridControl.Grid != grid) return;
                var progressBar = (grid.Columns[e.ColumnIndex].Tag as GridColumn)?.ColumnEdit as RepositoryItemProgressBar;
                if (progressBar == null || handleOfGridRow[e.RowIndex] < 0) return;
                e.PaintBackground(e.CellBounds, true);
                progressBar.Draw(e.Graphics, e.CellBounds, e.Value, e.CellStyle.Font);
                e.Handled = true;
            };
        }

        internal void OnColumnChanged()
        {
            Populate();
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    /// <summary>A column of a grid view: the field it shows, its caption and its place.</summary>
    public class GridColumn : Component
    {
        private string caption, fieldName;
        private bool visible;
        private int visibleIndex = -1, width;

        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public UnboundColumnType UnboundType { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }

        internal GridView View { get; set; }

        private void Changed() { View?.OnColumnChanged(); }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView view;

        internal GridColumnCollection(GridView view) { this.view = view; }

        /// <summary>The column of a field name (or else of a column name), or null.</summary>
        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName); }
        }

        public void AddRange(GridColumn[] columns) { foreach (var column in columns) Add(column); }

        protected override void InsertItem(int index, GridColumn column)
        {
            base.InsertItem(index, column);
            column.View = view;
            view.OnColumnChanged();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        public void AddRange(GridColumnSortInfo[] sortInfo) { foreach (var sort in sortInfo) Add(sort); }
    }
}
