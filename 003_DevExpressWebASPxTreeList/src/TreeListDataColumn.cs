using System.Web.UI;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxClasses.Internal;

namespace DevExpress.Web.ASPxTreeList {
	/// <summary>
	/// Column bound to data: how it sorts and where its cell stands in the Edit Form.
	/// </summary>
	public class TreeListDataColumn : TreeListColumn {
		readonly TreeListColumnEditFormSettings editFormSettings;

		public TreeListDataColumn() {
			this.editFormSettings = new TreeListColumnEditFormSettings(this);
		}
		public TreeListColumnEditFormSettings EditFormSettings {
			get { return editFormSettings; }
		}
		public virtual DefaultBoolean AllowSort {
			get { return (DefaultBoolean)GetEnumProperty("AllowSort", DefaultBoolean.Default); }
			set {
				if(value == AllowSort) return;
				SetEnumProperty("AllowSort", DefaultBoolean.Default, value);
				OnColumnChanged();
			}
		}
		public virtual int SortIndex {
			get { return GetIntProperty("SortIndex", -1); }
			set {
				if(value == SortIndex) return;
				SetIntProperty("SortIndex", -1, value);
				OnColumnChanged();
			}
		}
		public virtual ColumnSortOrder SortOrder {
			get { return (ColumnSortOrder)GetEnumProperty("SortOrder", ColumnSortOrder.None); }
			set {
				if(value == SortOrder) return;
				SetEnumProperty("SortOrder", ColumnSortOrder.None, value);
				OnColumnChanged();
			}
		}
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			TreeListDataColumn column = source as TreeListDataColumn;
			if(column == null) return;
			EditFormSettings.Assign(column.EditFormSettings);
			AllowSort = column.AllowSort;
			SortIndex = column.SortIndex;
			SortOrder = column.SortOrder;
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), EditFormSettings);
		}
	}
}
