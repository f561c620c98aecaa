/*
 * Defines a tree list data column edited through a progress bar: CreateEditProperties supplies
 * ProgressBarProperties, and PropertiesProgressBar returns those settings typed.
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
	public class TreeListProgressBarColumn : TreeListEditDataColumn {
		protected override EditPropertiesBase CreateEditProperties() {
			return new ProgressBarProperties();
		}
		[
		NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Behavior"), DescriptionAttribute("Gets the column editor's settings.")]
		public ProgressBarProperties PropertiesProgressBar { 
			// The direct cast throws InvalidCastException if PropertiesEdit holds anything but
			// ProgressBarProperties.
			get { return (ProgressBarProperties)PropertiesEdit; } 
		}
	}
}
