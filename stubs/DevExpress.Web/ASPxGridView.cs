// Stand-in for the web grid: data columns over a list of objects, a row being edited either
// inline or in an edit form, and the events that let the page's code change each row (and the
// edit form) as the grid renders them, after the page's PreRender; hidden columns are left out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxGridView.Rendering;

namespace DevExpress.Web.ASPxGridView {
	public class GridViewColumn {
		public string Caption { get; set; }
		public bool Visible { get; set; } = true;
		public bool ShowInCustomizationForm { get; set; } = true;
	}
	public class GridViewDataColumn : GridViewColumn {
		public GridViewDataColumn(string fieldName, string caption) {
			FieldName = fieldName;
			Caption = caption;
		}
		/// <summary>
		/// The path of the property shown, such as "Customer.Name".
		/// </summary>
		public string FieldName { get; }
	}
	public enum GridViewRowType { Data, InlineEdit, EditForm }
	public enum GridViewEditingMode { Inline, EditForm }
	public delegate void ASPxGridViewTableRowEventHandler(object sender, ASPxGridViewTableRowEventArgs e);
	public class ASPxGridViewTableRowEventArgs : EventArgs {
		public ASPxGridViewTableRowEventArgs(TableRow row, GridViewRowType rowType, int visibleIndex) {
			Row = row;
			RowType = rowType;
			VisibleIndex = visibleIndex;
		}
		public TableRow Row { get; }
		public GridViewRowType RowType { get; }
		public int VisibleIndex { get; }
	}
	public delegate void ASPxGridViewEditFormEventHandler(object sender, ASPxGridViewEditFormEventArgs e);
	public class ASPxGridViewEditFormEventArgs : EventArgs {
		public ASPxGridViewEditFormEventArgs(Control editForm) {
			EditForm = editForm;
		}
		public Control EditForm { get; }
	}
	public class ASPxGridView : WebControl {
		public ASPxGridView() : base(HtmlTextWriterTag.Table) {
		}
		public List<GridViewColumn> Columns { get; } = new List<GridViewColumn>();
		public IList DataSource { get; set; }
		public GridViewEditingMode EditingMode { get; set; }
		public int EditingRowVisibleIndex { get; private set; } = -1;
		public bool IsEditing {
			get { return EditingRowVisibleIndex >= 0; }
		}
		public event ASPxGridViewTableRowEventHandler HtmlRowPrepared;
		public event ASPxGridViewEditFormEventHandler HtmlEditFormCreated;
		public void StartEdit(int visibleIndex) {
			EditingRowVisibleIndex = visibleIndex;
		}
		/// <summary>
		/// Null for an index outside the data.
		/// </summary>
		public object GetRow(int visibleIndex) {
			return DataSource != null && visibleIndex >= 0 && visibleIndex < DataSource.Count ? DataSource[visibleIndex] : null;
		}
		protected override void RenderContents(HtmlTextWriter writer) {
			List<GridViewDataColumn> columns = Columns.Where(column => column.Visible).OfType<GridViewDataColumn>().ToList();
			TableRow header = new TableRow();
			foreach(GridViewDataColumn column in columns)
				header.Cells.Add(new TableHeaderCell { Text = column.Caption });
			header.RenderControl(writer);
			for(int i = 0; DataSource != null && i < DataSource.Count; i++) {
				GridViewRowType rowType = i != EditingRowVisibleIndex ? GridViewRowType.Data
					: EditingMode == GridViewEditingMode.Inline ? GridViewRowType.InlineEdit : GridViewRowType.EditForm;
				TableRow row = rowType == GridViewRowType.EditForm ? CreateEditFormRow(columns, DataSource[i]) : new TableRow();
				if(rowType != GridViewRowType.EditForm)
					foreach(GridViewDataColumn column in columns)
						row.Cells.Add(rowType == GridViewRowType.Data ? new GridViewTableDataCell(column, GetText(DataSource[i], column))
							: (TableCell)new GridViewTableEditorCellBase(column, GetText(DataSource[i], column)));
				HtmlRowPrepared?.Invoke(this, new ASPxGridViewTableRowEventArgs(row, rowType, i));
				row.RenderControl(writer);
			}
		}
		TableRow CreateEditFormRow(List<GridViewDataColumn> columns, object obj) {
			Table editForm = new Table();
			foreach(GridViewDataColumn column in columns) {
				TableRow editorRow = new TableRow();
				editorRow.Cells.Add(new TableCell { Text = column.Caption });
				editorRow.Cells.Add(new GridViewTableEditorCellBase(column, GetText(obj, column)));
				editForm.Rows.Add(editorRow);
			}
			HtmlEditFormCreated?.Invoke(this, new ASPxGridViewEditFormEventArgs(editForm));
			TableRow row = new TableRow();
			row.Cells.Add(new TableCell { ColumnSpan = columns.Count });
			row.Cells[0].Controls.Add(editForm);
			return row;
		}
		static string GetText(object obj, GridViewDataColumn column) {
			return Convert.ToString(DataBinder.Eval(obj, column.FieldName));
		}
	}
}
namespace DevExpress.Web.ASPxGridView.Rendering {
	public class GridViewTableDataCell : TableCell {
		public GridViewTableDataCell(GridViewColumn column, string text) {
			Column = column;
			Text = text;
		}
		public GridViewColumn Column { get; }
	}
	/// <summary>
	/// A cell of the row being edited, holding the column's editor; a disabled cell disables it.
	/// </summary>
	public class GridViewTableEditorCellBase : TableCell {
		public GridViewTableEditorCellBase(GridViewDataColumn column, string text) {
			Column = column;
			Controls.Add(new TextBox { ID = column.FieldName.Replace('.', '_'), Text = text });
		}
		public GridViewColumn Column { get; }
	}
}
