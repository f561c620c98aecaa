using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxTreeList {
	/// <summary>
	/// Base of the tree list's columns: its caption, and the changes it hands on to the tree list
	/// whose Columns hold it.
	/// </summary>
	public class TreeListColumn : CollectionItem {
		public string Caption {
			get { return GetStringProperty("Caption", string.Empty); }
			set {
				if(value == Caption) return;
				SetStringProperty("Caption", string.Empty, value);
				OnColumnChanged();
			}
		}
		protected internal ASPxTreeList TreeList {
			get { return Collection != null ? Collection.Owner as ASPxTreeList : null; }
		}
		protected internal virtual string GetCaption() {
			return Caption;
		}
		protected internal void OnColumnChanged() {
			if(TreeList != null) TreeList.OnLayoutChanged();
		}
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			TreeListColumn column = source as TreeListColumn;
			if(column != null) Caption = column.Caption;
		}
	}
}
