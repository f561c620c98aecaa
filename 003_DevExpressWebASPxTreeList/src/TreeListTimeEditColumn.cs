/*
 * Defines a tree list data column edited through a time editor: CreateEditProperties supplies
 * TimeEditProperties, and PropertiesTimeEdit returns those settings typed.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.Web.UI;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;

namespace DevExpress.Web.ASPxTreeList {
	public class TreeListTimeEditColumn : TreeListEditDataColumn {
		protected override EditPropertiesBase CreateEditProperties() {
			return new TimeEditProperties();
		}
		[NotifyParentProperty(true), 
		PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), 
		Category("Behavior"), DescriptionAttribute("Gets the column editor's settings.")]
		public TimeEditProperties PropertiesTimeEdit { 
			// The direct cast throws InvalidCastException if PropertiesEdit holds anything but
			// TimeEditProperties.
			get { return (TimeEditProperties)PropertiesEdit; } 
		}
	}
}
