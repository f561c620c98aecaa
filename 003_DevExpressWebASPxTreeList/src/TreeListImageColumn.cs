/*
 * Defines a tree list data column shown and edited through an image editor, with sorting pinned
 * off. CreateEditProperties supplies ImageEditProperties and PropertiesImage returns them typed;
 * AllowSort reads False, SortIndex reads -1 and SortOrder reads None, and each setter discards its
 * value.
 */
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Web.ASPxClasses.Internal;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;

namespace DevExpress.Web.ASPxTreeList {
	public class TreeListImageColumn : TreeListEditDataColumn {
		protected override EditPropertiesBase CreateEditProperties() {
			return new ImageEditProperties();
		}
		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Behavior"), Description("Gets the column editor's settings.")]
		public ImageEditProperties PropertiesImage {
			// The direct cast throws InvalidCastException if PropertiesEdit holds anything but
			// ImageEditProperties.
			get { return (ImageEditProperties)PropertiesEdit; }
		}
		[DefaultValue(DefaultBoolean.False), Description("Gets or sets whether end-users can sort data by the column's values."), ReadOnly(true)]
		public override DefaultBoolean AllowSort {
			get { return DefaultBoolean.False; }
			// The empty setter drops any assigned value, so the column reads back as not sortable
			// whatever markup or code sets.
			set { }
		}
		[DefaultValue(-1), Description("Gets or sets the column's position among sorted columns."), ReadOnly(true)]
		public override int SortIndex {
			get { return -1; }
			set { }
		}
		[DefaultValue(DevExpress.Data.ColumnSortOrder.None), Description("Gets or sets the column's sort order. "), ReadOnly(true)]
		public override DevExpress.Data.ColumnSortOrder SortOrder {
			get { return DevExpress.Data.ColumnSortOrder.None; }
			set { }
		}
	}
}
