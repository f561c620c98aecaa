/*
 * Defines a user-defined command column button with an ID, text, image and a visibility rule.
 * Setters store a value only when it differs and then call the private Changed, which reaches the
 * owning command column through the containing custom button collection. IsVisible applies the
 * visibility rule to a given row, and GetID and GetText each fall back to the other value when
 * their own is empty.
 */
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
	public class TreeListCommandColumnCustomButton : CollectionItem {
		ImageProperties image;

		public TreeListCommandColumnCustomButton() {
			// The image settings are owned by this button, unlike built-in buttons whose images
			// are owned by the column.
			this.image = new ImageProperties(this);
		}

		[NotifyParentProperty(true), DefaultValue(TreeListCustomButtonVisibility.BrowsableNode), Description("Gets or sets a value that specifies in which nodes the custom button is displayed."), Category("Appearance")]
		public TreeListCustomButtonVisibility Visibility {
			get { return (TreeListCustomButtonVisibility)GetEnumProperty("Visibility", TreeListCustomButtonVisibility.BrowsableNode); }
			set {
				if(value != this.Visibility) {
					SetEnumProperty("Visibility", TreeListCustomButtonVisibility.BrowsableNode, value);
					Changed();
				}
			}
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
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("Gets the settings of an image displayed within the custom button."), Category("Appearance"), PersistenceMode(PersistenceMode.InnerProperty)]
		public ImageProperties Image {
			get { return image; }
		}
		/// <summary>
		/// Hidden never shows; EditableNode shows only in the row being edited and BrowsableNode
		/// only in other rows; any other value shows in both, e.g. BrowsableNode with isEditRow
		/// true gives false.
		/// </summary>
		protected internal bool IsVisible(bool isEditRow) {
			switch(Visibility) {
				case TreeListCustomButtonVisibility.Hidden:
					return false;
				case TreeListCustomButtonVisibility.EditableNode:
					return isEditRow;
				case TreeListCustomButtonVisibility.BrowsableNode:
					return !isEditRow;
				default:
					return true;
			}
		}
		[Localizable(false), NotifyParentProperty(true), DefaultValue(""), Description("Gets or sets a value that identifies the custom button."), Category("Behavior")]
		public string ID {
			get { return GetStringProperty("ID", string.Empty); }
			set {
				if(value != this.ID) {
					SetStringProperty("ID", string.Empty, value);
					Changed();
				}
			}
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return DevExpress.Web.ASPxClasses.Internal.ViewStateUtils.GetMergedStateManagedObjects(
				base.GetStateManagedObjects(), Image
			);
		}
		/// <summary>
		/// Copies through the setters, so each differing value triggers Changed; the image is
		/// copied into this button's own image object.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			TreeListCommandColumnCustomButton button = source as TreeListCommandColumnCustomButton;
			if(button == null) return;
			this.Visibility = button.Visibility;
			this.Text = button.Text;
			this.ID = button.ID;
			this.Image.Assign(button.Image);
		}
		/// <summary>
		/// A button not inside a TreeListCommandColumnCustomButtonCollection raises no
		/// notification, so its setters can run before it is added.
		/// </summary>
		void Changed() {
			TreeListCommandColumnCustomButtonCollection collection = Collection as TreeListCommandColumnCustomButtonCollection;
			if(collection != null)
				collection.Column.OnColumnChanged();
		}
		/// <summary>
		/// Falls back to Text when ID is null or empty, e.g. ID "" and Text "Copy" gives "Copy".
		/// </summary>
		protected internal string GetID() {
			if(!string.IsNullOrEmpty(ID)) return ID;
			return Text;
		}
		/// <summary>
		/// Mirror of GetID: ID stands in when Text is null or empty, e.g. Text "" and ID "btnCopy"
		/// gives "btnCopy".
		/// </summary>
		protected internal string GetText() {
			if(!string.IsNullOrEmpty(Text)) return Text;
			return ID;
		}
	}
}
