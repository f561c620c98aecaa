/*
 * Defines a tree list data column edited through a button editor: CreateEditProperties supplies
 * ButtonEditProperties owned by this column, and PropertiesButtonEdit returns those settings
 * typed.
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
	public class TreeListButtonEditColumn : TreeListEditDataColumn {
		protected override EditPropertiesBase CreateEditProperties() {
			return new ButtonEditProperties(this);
		}
		[
		NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Behavior"), DescriptionAttribute("Gets the column editor's settings.")]
		public ButtonEditProperties PropertiesButtonEdit { 
			// Uses as rather than a cast, so an editor of another type yields null instead of
			// throwing.
			get { return PropertiesEdit as ButtonEditProperties; } 
		}
	}
}
