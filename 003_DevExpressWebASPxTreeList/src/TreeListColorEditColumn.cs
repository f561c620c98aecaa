/*
 * Defines a tree list data column edited through a color editor: CreateEditProperties supplies
 * ColorEditProperties, and PropertiesColorEdit returns those settings typed.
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
	public class TreeListColorEditColumn : TreeListEditDataColumn {
		protected override EditPropertiesBase CreateEditProperties() {
			return new ColorEditProperties();
		}
		[
		NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Behavior"), DescriptionAttribute("Gets the column editor's settings.")]
		public ColorEditProperties PropertiesColorEdit { 
			// The direct cast throws InvalidCastException if PropertiesEdit holds anything but
			// ColorEditProperties.
			get { return (ColorEditProperties)PropertiesEdit; } 
		}
	}
}
