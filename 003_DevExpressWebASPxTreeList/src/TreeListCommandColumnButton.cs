/*
 * Holds the settings of one built-in command button of a command column: its fixed button type,
 * image, text and visibility. The owning column creates it with a type that never changes
 * afterward, and its setters call Changed only when the value differs. Assign copies image,
 * visibility and text, and the image takes part in view state through GetStateManagedObjects.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Web.ASPxClasses;
using System.Web.UI;

namespace DevExpress.Web.ASPxTreeList {
	public class TreeListCommandColumnButton : PropertiesBase {
		/// <summary>
		/// Fixed at construction and not copied by Assign, so assigning from a Delete button keeps
		/// an Edit button an Edit button.
		/// </summary>
		TreeListCommandColumnButtonType type;
		ImageProperties image;

		public TreeListCommandColumnButton(TreeListCommandColumn column, TreeListCommandColumnButtonType type)
			: base(column) {
			this.type = type;
			// The image settings are owned by the column, not by this button.
			this.image = new ImageProperties(column);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public TreeListCommandColumnButtonType Type {
			get { return type; }
		}
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("Gets the settings of an image displayed within the button."), Category("Appearance"), PersistenceMode(PersistenceMode.InnerProperty)]
		public ImageProperties Image {
			get { return image; }
		}
		[NotifyParentProperty(true), Localizable(true), DefaultValue(""), Description("Gets or sets the button's text."), Category("Appearance")]
		public string Text {
			get { return GetStringProperty("Text", string.Empty); }
			set {
				if(value != this.Text) {
					SetStringProperty("Text", string.Empty, value);
					Changed();
				}
			}
		}
		[NotifyParentProperty(true), DefaultValue(false), Description("Gets or sets whether the button is displayed within command column cells."), Category("Appearance")]
		public bool Visible {
			// Defaults to false, so a button stays hidden until Visible is set true.
			get { return GetBoolProperty("Visible", false); }
			set {
				if(value != Visible) {
					SetBoolProperty("Visible", false, value);
					Changed();
				}
			}
		}
		protected TreeListCommandColumn Column { get { return Owner as TreeListCommandColumn; } }

		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			TreeListCommandColumnButton button = source as TreeListCommandColumnButton;
			if(button == null) return;
			// Copies into the existing image object rather than sharing the source's one.
			this.Image.Assign(button.Image);
			this.Visible = button.Visible;
			this.Text = button.Text;
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return DevExpress.Web.ASPxClasses.Internal.ViewStateUtils.GetMergedStateManagedObjects(
				base.GetStateManagedObjects(), Image
			);
		}
		/// <summary>
		/// Returns an empty string whatever the button type or text.
		/// </summary>
		public override string ToString() {
			return string.Empty;
		}
	}
}
