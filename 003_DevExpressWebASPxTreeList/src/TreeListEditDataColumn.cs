using System.Web.UI;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxClasses.Internal;
using DevExpress.Web.ASPxEditors;

namespace DevExpress.Web.ASPxTreeList {
	/// <summary>
	/// Data column with an editor; each column type creates its editor's settings once, on first
	/// use.
	/// </summary>
	public abstract class TreeListEditDataColumn : TreeListDataColumn {
		EditPropertiesBase propertiesEdit;

		public EditPropertiesBase PropertiesEdit {
			get {
				if(propertiesEdit == null)
					propertiesEdit = CreateEditProperties();
				return propertiesEdit;
			}
		}
		protected abstract EditPropertiesBase CreateEditProperties();

		public override void Assign(CollectionItem source) {
			base.Assign(source);
			TreeListEditDataColumn column = source as TreeListEditDataColumn;
			if(column != null) PropertiesEdit.Assign(column.PropertiesEdit);
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), PropertiesEdit);
		}
	}
}
