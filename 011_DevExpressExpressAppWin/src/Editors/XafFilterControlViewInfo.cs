/*
 * View info for the XAF filter tree control. It greys out the control's appearance when the
 * control is disabled and builds a popup menu of value choices for the focused clause. The menu
 * lists criteria parameter names that match the column's type, each routed to the owner's
 * OnValueClick with the name as Tag, after a leading plain-value entry tagged with an empty
 * string. The menu is cached until ClearValueMenu disposes it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using DevExpress.XtraEditors.Filtering;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using System.Windows.Forms;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.ExpressApp.Editors;

namespace DevExpress.ExpressApp.Win.Editors{
    public class XafFilterControlViewInfo : FilterControlViewInfo {
        DXPopupMenu valueMenu;
        CriteriaParameterListProvider parameterListProvider;
        protected override AppearanceDefault CreateDefaultAppearance() {
            if (OwnerControl.Enabled) {
                return base.CreateDefaultAppearance();
            }
            else {
                // A disabled control uses gray text on the control background colour instead of
                // the normal default.
                return new AppearanceDefault(GetSystemColor(SystemColors.GrayText), GetSystemColor(SystemColors.Control));
            }
        }
        public XafFilterControlViewInfo(XafFilterTreeControl owner) : base(owner) {
            parameterListProvider = new CriteriaParameterListProvider();
        }
        protected internal void ClearValueMenu() {
            if (valueMenu != null) {
                valueMenu.Dispose();
                valueMenu = null;
            }
        }
        public DXPopupMenu ValueMenu {
            get {
                if (valueMenu == null) {
                    valueMenu = new DXPopupMenu();

                    ClauseNode node = ((XafFilterTreeControl)OwnerControl).GetFocusedNode();
                    // The column is looked up by the clause's first operand, its field name.
                    FilterColumn column = OwnerControl.FilterColumns[node.FirstOperand];
                    if (column != null) {
                        IList<string> values = parameterListProvider.GetParameterNamesByDataType(column.ColumnType);
                        DXMenuItem item;
                        foreach (string val in values) {
                            item = new DXMenuItem(val, new EventHandler(((XafFilterTreeControl)OwnerControl).OnValueClick));
                            item.Tag = val;
                            valueMenu.Items.Add(item);
                        }
                    }
                    // The localized plain-value entry is inserted at the top with an empty Tag,
                    // which tells it apart from the parameter names.
                    DXMenuItem emptyItem = new DXMenuItem(DevExpress.XtraEditors.Controls.Localizer.Active.GetLocalizedString(DevExpress.XtraEditors.Controls.StringId.FilterControlValue), new EventHandler(((XafFilterTreeControl)OwnerControl).OnValueClick));
                    emptyItem.Tag = string.Empty;
                    valueMenu.Items.Insert(0, emptyItem);
                    if (valueMenu.Items.Count > 1) {
                        // The group line is drawn above the first parameter name only when there
                        // is one; with two names the menu has three items and the group starts at
                        // the second.
                        valueMenu.Items[1].BeginGroup = true;
                    }
                }
                return valueMenu;
            }
        }
    }
}
