/*
 * Defines a tree list data column shown and edited as a hyperlink: CreateEditProperties supplies
 * HyperLinkProperties owned by this column, and PropertiesHyperLink returns those settings typed.
 */
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Security.Permissions;
using DevExpress.Utils.Design;
using DevExpress.Web.ASPxClasses;
using System.ComponentModel.Design;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxTreeList.Internal;

namespace DevExpress.Web.ASPxTreeList {
	public class TreeListHyperLinkColumn : TreeListEditDataColumn {
		[DescriptionAttribute("Gets the column editor's settings."), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Behavior")]
		[NotifyParentProperty(true)]
		public HyperLinkProperties PropertiesHyperLink { 
			// Uses as rather than a cast, so an editor of another type yields null instead of
			// throwing.
			get { return PropertiesEdit as HyperLinkProperties; } 
		}
		/// <summary>
		/// The instance created here is what PropertiesHyperLink expects to find in PropertiesEdit.
		/// </summary>
		protected override EditPropertiesBase CreateEditProperties() {
			return new HyperLinkProperties(this);
		}
	}
}
