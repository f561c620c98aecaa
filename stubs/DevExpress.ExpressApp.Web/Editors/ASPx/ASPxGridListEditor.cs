// Stands in for the application framework's web grid list editor: a grid with a data column for
// each column of the list view's model (a reference property shows its type's default
// property, as "Customer.Name"). It supports conditional formatting: as the grid prepares a data
// row it asks for the row's colours and for each cell's, and paints them.
using System;
using System.Drawing;
using System.Web.UI.WebControls;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxGridView.Rendering;

namespace DevExpress.ExpressApp.Web.Editors.ASPx {
    public class GridViewDataColumnWithInfo : GridViewDataColumn {
        public GridViewDataColumnWithInfo(IModelColumn model, string fieldName) : base(fieldName, model.Id) {
            Model = model;
        }
        public IModelColumn Model { get; }
    }
    public class ASPxGridListEditor : ListEditor, ISupportConditionalFormatting {
        public ASPxGridListEditor(IModelListView model) : base(model) {
        }
        public ASPxGridView Grid { get; private set; }
        public event EventHandler<ObjectConditionalFormattingEventArgs> ObjectConditionalFormatting;
        public override object CreateControls() {
            Grid = new ASPxGridView { DataSource = (System.Collections.IList)DataSource };
            foreach(IModelColumn column in Model.Columns) {
                IMemberInfo displayMember = new ObjectEditorHelperBase(XafTypesInfo.Instance.FindTypeInfo(column.ModelMember.Type), column).DisplayMember;
                Grid.Columns.Add(new GridViewDataColumnWithInfo(column, column.PropertyName + (displayMember != null ? "." + displayMember.Name : "")));
            }
            Grid.HtmlRowPrepared += Grid_HtmlRowPrepared;
            return Grid;
        }
        void Grid_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e) {
            if(e.RowType != GridViewRowType.Data || ObjectConditionalFormatting == null)
                return;
            object obj = Grid.GetRow(e.VisibleIndex);
            Paint(e.Row, obj, string.Empty);
            foreach(TableCell cell in e.Row.Cells) {
                GridViewDataColumnWithInfo column = ((GridViewTableDataCell)cell).Column as GridViewDataColumnWithInfo;
                if(column != null)
                    Paint(cell, obj, column.Model.PropertyName);
            }
        }
        void Paint(WebControl control, object obj, string propertyName) {
            ObjectConditionalFormattingEventArgs args = new ObjectConditionalFormattingEventArgs(obj, propertyName);
            ObjectConditionalFormatting(this, args);
            if(args.ColorSet == null)
                return;
            Color backColor = args.ColorSet.GetTargetColor(ColorHighlightingTarget.BackColor);
            Color foreColor = args.ColorSet.GetTargetColor(ColorHighlightingTarget.ForeColor);
            if(!backColor.IsEmpty)
                control.BackColor = backColor;
            if(!foreColor.IsEmpty)
                control.ForeColor = foreColor;
        }
    }
}
