/*
 * Defines a tree list data column whose values are shown and edited through a binary image editor.
 * CreateEditProperties supplies BinaryImageEditProperties as the column's editor settings, and
 * PropertiesBinaryImage returns those settings typed. Sorting is pinned off: AllowSort reads
 * False, SortIndex reads -1 and SortOrder reads None, and each setter discards its value.
 */
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Utils;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxClasses.Internal;
using DevExpress.Web.ASPxEditors;

namespace DevExpress.Web.ASPxTreeList {
	public class TreeListBinaryImageColumn : TreeListEditDataColumn {
		protected override EditPropertiesBase CreateEditProperties() {
			return new BinaryImageEditProperties();
		}
		[DefaultValue(DefaultBoolean.False), Description("Gets or sets whether end-users can sort data by the column's values."), ReadOnly(true)]
		public override DefaultBoolean AllowSort {
			get { return DefaultBoolean.False; }
			// The empty setter drops any assigned value, so markup or code that sets AllowSort to
			// True still reads back False.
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
		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Behavior"), Description("Gets the column editor's settings.")]
		public BinaryImageEditProperties PropertiesBinaryImage {
			// The direct cast expects PropertiesEdit to hold the BinaryImageEditProperties built
			// by CreateEditProperties; any other type would throw InvalidCastException.
			get { return (BinaryImageEditProperties)PropertiesEdit; }
		}
	}
}
