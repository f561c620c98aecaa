/*
 * Holds the per-column settings for the edit form of a tree list data column: cell spans,
 * visibility, position and caption location. Each value is read through a typed property getter
 * with its default and stored through the matching setter, and a setter calls Changed only when
 * the value really differs. Assign copies all five settings through these setters.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxTreeList;

namespace DevExpress.Web.ASPxTreeList {
	public class TreeListColumnEditFormSettings : PropertiesBase {
		public TreeListColumnEditFormSettings(TreeListDataColumn column)
			: base(column) {
		}
		/// <summary>
		/// Null when the owner is not a TreeListDataColumn.
		/// </summary>
		protected TreeListDataColumn Column {
			get { return Owner as TreeListDataColumn; }
		}
		[NotifyParentProperty(true), DefaultValue(1), Description("Gets or sets the number of columns in the Edit Form that the cell spans.")]
		public int ColumnSpan { 
			get { return GetIntProperty("ColumnSpan", 1); } 
			set {
				// Values below 1 are raised to 1, e.g. 0 or -3 become 1, so a cell always spans at
				// least one column.
				if(value < 1)
					value = 1;
				// Comparing first means storing the current value again raises no Changed
				// notification.
				if (value != this.ColumnSpan) {
					SetIntProperty("ColumnSpan", 1, value);
					Changed();
				}
			}
		}
		[NotifyParentProperty(true), DefaultValue(1), Description("Gets or sets the number of rows in the Edit Form that the cell spans.")]
		public int RowSpan { 
			get { return GetIntProperty("RowSpan", 1); } 
			set {
				// Same clamp as ColumnSpan: a row span of 0 or less is stored as 1.
				if(value < 1)
					value = 1;
				if (value != this.RowSpan) {
					SetIntProperty("RowSpan", 1, value);
					Changed();
				}
			}
		}
		[NotifyParentProperty(true), DefaultValue(DefaultBoolean.Default), Description("Gets or sets whether the edit cell that corresponds to the current data column is displayed within the Edit Form.")]
		public DefaultBoolean Visible { 
			get { return (DefaultBoolean)GetEnumProperty("Visible", DefaultBoolean.Default); } 
			set {
				if (value != this.Visible) {
					SetEnumProperty("Visible", DefaultBoolean.Default, value);
					Changed();
				}
			}
		}
		[NotifyParentProperty(true), DefaultValue(-1), Description("Gets or sets the edit cell's position within the Edit Form.")]
		public int VisibleIndex { 
			get { return GetIntProperty("VisibleIndex", -1); } 
			set {
				if (value != this.VisibleIndex) {
					SetIntProperty("VisibleIndex", -1, value);
					Changed();
				}
			}
		}
		[NotifyParentProperty(true), DefaultValue(TreeListColumnEditCaptionLocation.Near), Description("Gets or sets the location of the edit cell's caption.")]
		public TreeListColumnEditCaptionLocation CaptionLocation { 
			get { return (TreeListColumnEditCaptionLocation)GetEnumProperty("CaptionLocation", TreeListColumnEditCaptionLocation.Near); } 
			set {
				if (value != this.CaptionLocation) {
					SetEnumProperty("CaptionLocation", TreeListColumnEditCaptionLocation.Near, value);
					Changed();
				}
			}
		}
		/// <summary>
		/// Copies through the setters, so clamping and change notification apply to each value; a
		/// source of another type gets only the base copy.
		/// </summary>
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			TreeListColumnEditFormSettings info = source as TreeListColumnEditFormSettings;
			if (info == null) return;
			ColumnSpan = info.ColumnSpan;
			RowSpan = info.RowSpan;
			Visible = info.Visible;
			VisibleIndex = info.VisibleIndex;
			CaptionLocation = info.CaptionLocation;
		}
	}
}
