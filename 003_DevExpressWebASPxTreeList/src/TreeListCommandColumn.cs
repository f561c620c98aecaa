/*
 * Defines a tree list column that holds command buttons rather than data. The constructor creates
 * one button object each for Edit, New, Delete, Update and Cancel, all owned by this column, plus
 * a collection for custom buttons; their settings change later but the objects stay the same.
 * ButtonType and ShowNewButtonInHeader are stored through typed property helpers and call
 * OnColumnChanged only on a real change. Assign copies settings into the existing button objects,
 * and GetStateManagedObjects adds every button and the custom collection to the column's view
 * state.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxClasses.Internal;

namespace DevExpress.Web.ASPxTreeList {
	public class TreeListCommandColumn : TreeListColumn {
		/// <summary>
		/// The five built-in buttons are assigned only in the constructor, each with a fixed button
		/// type.
		/// </summary>
		TreeListCommandColumnButton editButton;
		TreeListCommandColumnButton newButton;
		TreeListCommandColumnButton deleteButton;
		TreeListCommandColumnButton updateButton;
		TreeListCommandColumnButton cancelButton;
		TreeListCommandColumnCustomButtonCollection customButtons;

		/// <summary>
		/// Starts with an empty caption, which GetCaption shows as "#".
		/// </summary>
		public TreeListCommandColumn()
			: this(string.Empty) { }
		public TreeListCommandColumn(string caption) {
			this.editButton = new TreeListCommandColumnButton(this, TreeListCommandColumnButtonType.Edit);
			this.newButton = new TreeListCommandColumnButton(this, TreeListCommandColumnButtonType.New);
			this.deleteButton = new TreeListCommandColumnButton(this, TreeListCommandColumnButtonType.Delete);
			this.updateButton = new TreeListCommandColumnButton(this, TreeListCommandColumnButtonType.Update);
			this.cancelButton = new TreeListCommandColumnButton(this, TreeListCommandColumnButtonType.Cancel);
			base.Caption = caption;
			this.customButtons = new TreeListCommandColumnCustomButtonCollection(this);
		}

		[AutoFormatDisable, PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), Description("Gets the Edit button's settings."), Category("Buttons")]
		public TreeListCommandColumnButton EditButton {
			get { return editButton; }
		}
		[AutoFormatDisable, PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), Description("Gets the New button's settings."), Category("Buttons")]
		public TreeListCommandColumnButton NewButton {
			get { return newButton; }
		}
		[AutoFormatDisable, PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), Description("Gets the Delete button's settings."), Category("Buttons")]
		public TreeListCommandColumnButton DeleteButton {
			get { return deleteButton; }
		}
		[AutoFormatDisable, PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), Description("Gets the Update button's settings."), Category("Buttons")]
		public TreeListCommandColumnButton UpdateButton {
			get { return updateButton; }
		}
		[AutoFormatDisable, PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), Description("Gets the Cancel button's settings."), Category("Buttons")]
		public TreeListCommandColumnButton CancelButton {
			get { return cancelButton; }
		}
		[NotifyParentProperty(true), DefaultValue(ButtonType.Link), AutoFormatDisable, Description("Gets or sets the command button's type."), Category("Buttons")]
		public ButtonType ButtonType {
			get { return (ButtonType)GetEnumProperty("ButtonType", ButtonType.Link); }
			set {
				// Only a differing value is stored and reported through OnColumnChanged, so
				// reassigning the current value sends no change notification.
				if (value != this.ButtonType) {
					SetEnumProperty("ButtonType", ButtonType.Link, value);
					OnColumnChanged();
				}
			}
		}
		[NotifyParentProperty(true), DefaultValue(false), AutoFormatDisable, Description("Gets or sets whether the New button is displayed within the command column's header."), Category("Buttons")]
		public bool ShowNewButtonInHeader {
			get { return GetBoolProperty("ShowNewButtonInHeader", false); }
			set {
				// Same guard as ButtonType: an unchanged value is neither stored nor reported.
				if (value != ShowNewButtonInHeader) {
					SetBoolProperty("ShowNewButtonInHeader", false, value);
					OnColumnChanged();
				}
			}
		}
		[AutoFormatDisable, DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Buttons"), Description("Gets the collection of custom buttons."), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), MergableProperty(false), TypeConverter(typeof(UniversalCollectionTypeConverter))]
		public TreeListCommandColumnCustomButtonCollection CustomButtons {
			get { return customButtons; }
		}
		/// <summary>
		/// Copies each built-in button's settings into this column's own button objects instead of
		/// replacing them, so those buttons keep this column as owner; custom buttons are copied
		/// through the collection's Assign. A source of another column type gets only the base
		/// copy.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			TreeListCommandColumn column = source as TreeListCommandColumn;
			if (column == null) return;
			this.EditButton.Assign(column.EditButton);
			this.NewButton.Assign(column.NewButton);
			this.DeleteButton.Assign(column.DeleteButton);
			this.UpdateButton.Assign(column.UpdateButton);
			this.CancelButton.Assign(column.CancelButton);
			this.ShowNewButtonInHeader = column.ShowNewButtonInHeader;
			this.ButtonType = column.ButtonType;
			this.CustomButtons.Assign(column.CustomButtons);
		}
		/// <summary>
		/// Returns the base objects plus the five buttons and the custom button collection, so
		/// their view state is tracked, saved and loaded along with the column's; an object left
		/// out here would not keep its settings across postbacks.
		/// </summary>
		protected override System.Web.UI.IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(),
				EditButton, NewButton, DeleteButton, UpdateButton, CancelButton,
				CustomButtons
			);
		}
		/// <summary>
		/// Returns the set caption, or "#" when it is null or empty, e.g. a column built with the
		/// parameterless constructor shows "#".
		/// </summary>
		protected internal override string GetCaption() {
			if(!string.IsNullOrEmpty(Caption))
				return Caption;
			return "#";
		}
	}
}
