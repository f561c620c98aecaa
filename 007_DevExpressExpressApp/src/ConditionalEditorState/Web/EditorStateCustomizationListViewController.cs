/*
 * Applies conditional editor-state rules to an ASPxGridView inside web list views, and is active
 * only when the list editor is an ASPxGridListEditor. Once the view controls exist, it subscribes
 * to three grid events. PreRender forces customization, while HtmlRowPrepared and
 * HtmlEditFormCreated disable the editor cells of inline-edit rows and edit forms. It unsubscribes
 * from the same three events on deactivation. Columns are matched by a field name built from the
 * model column and its display member, and are hidden through their Visible and
 * ShowInCustomizationForm flags.
 */
using System;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Web.Editors.ASPx;
using DevExpress.Persistent.Base;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxGridView.Rendering;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.ExpressApp.Localization;

namespace DevExpress.ExpressApp.ConditionalEditorState.Web {
    public class EditorStateCustomizationListViewController : EditorStateCustomizationListViewControllerBase {
        protected override void UpdateControllerActivity(View view) {
            base.UpdateControllerActivity(view);
            ListView listView = view as ListView;
            if(listView != null) {
                // With any other list editor the ListEditor property returns null, so the
                // controller must stay inactive.
                Active["ListEditorSupportsConditionalEditorStateRules"] = listView.Editor is ASPxGridListEditor;
            }
        }
        public ASPxGridListEditor ListEditor {
            get { return base.ListEditor as ASPxGridListEditor; }
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // The grid handlers are attached only when the base reports IsReady, so OnDeactivated
            // checks for a null editor and grid before detaching them.
            if(IsReady) {
                ((Control)ListEditor.Grid).PreRender += new EventHandler(Grid_PreRender);
                ListEditor.Grid.HtmlRowPrepared += new ASPxGridViewTableRowEventHandler(Grid_HtmlRowPrepared);
				ListEditor.Grid.HtmlEditFormCreated += new ASPxGridViewEditFormEventHandler(Grid_HtmlEditFormCreated);
            }
        }
        protected override void OnDeactivated() {
            if(ListEditor != null && ListEditor.Grid != null) {
                ((Control)ListEditor.Grid).PreRender -= new EventHandler(Grid_PreRender);
                ListEditor.Grid.HtmlRowPrepared -= new ASPxGridViewTableRowEventHandler(Grid_HtmlRowPrepared);
				ListEditor.Grid.HtmlEditFormCreated -= new ASPxGridViewEditFormEventHandler(Grid_HtmlEditFormCreated);
            }
            base.OnDeactivated();
        }
        private void Grid_PreRender(object sender, EventArgs e) {
            ForceCustomization(EditorStateCustomizationContext.ViewControlsCreated);
        }
        private void Grid_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e) {
            DisableInlineCells(e);
        }
		private void Grid_HtmlEditFormCreated(object sender, ASPxGridViewEditFormEventArgs e) {
			DisableEditFormCells(e);
        }
        protected virtual void DisableInlineCells(ASPxGridViewTableRowEventArgs e) {
            // Only rows of an inline edit that is in progress are touched; data, header and other
            // rows pass through unchanged.
            if (ListEditor.Grid.IsEditing && e.RowType == GridViewRowType.InlineEdit) {
                foreach (TableCell cell in e.Row.Cells) {
                    GridViewTableEditorCellBase editCell = cell as GridViewTableEditorCellBase;
                    if (editCell != null) {
                        DisableEditor(editCell);
                    }
                }
            }
        }

		protected virtual void DisableEditFormCells(ASPxGridViewEditFormEventArgs e) {
            if (ListEditor.Grid.IsEditing && e.EditForm != null) {
				// The edit form can nest editor cells inside layout controls, so the whole control
				// tree is walked rather than only direct children.
				Accept(e.EditForm, delegate(Control control) {
					GridViewTableEditorCellBase editCell = control as GridViewTableEditorCellBase;
					if(editCell != null) {
						DisableEditor(editCell);
					}
				});
            }
		}
		/// <summary>
		/// Pre-order recursion: the action runs on the container first and then on every
		/// descendant. With a null action the tree is still walked but nothing is done.
		/// </summary>
		protected static void Accept(System.Web.UI.Control container, Action<System.Web.UI.Control> action) {
			if (action != null) {
				action(container);
			}
			foreach (System.Web.UI.Control itemContainer in container.Controls) {
				Accept(itemContainer, action);
			}
		}
		protected virtual void DisableEditor(GridViewTableEditorCellBase editCell) {
			bool enabled;
			GridViewDataColumnWithInfo column = editCell.Column as GridViewDataColumnWithInfo;
			// Prefers the focused object and falls back to the row at the grid's editing visible
			// index.
			object controlObj = ListEditor.FocusedObject ?? ListEditor.Grid.GetRow(ListEditor.Grid.EditingRowVisibleIndex);
			// When there is no object, or the column is not a GridViewDataColumnWithInfo with a
			// model, the cell's Enabled state is left as it is.
			if(controlObj != null && column != null && column.Model != null) {
				// The Disabled rule is checked in the BeforeRowRendering context, and the cell is
				// enabled exactly when that rule does not apply.
				enabled = !ShouldCustomizeEditor(controlObj, column.Model.PropertyName, EditorState.Disabled, EditorStateCustomizationContext.BeforeRowRendering);
				editCell.Enabled = enabled;
			}
        }
        protected override void HideColumnCore(object column, bool hidden) {
            GridViewDataColumnWithInfo gridColumn = column as GridViewDataColumnWithInfo;
            if(gridColumn != null) {
                // Both flags take the same value, so a hidden column also disappears from the
                // customization form and cannot be added back from there.
                gridColumn.Visible = gridColumn.ShowInCustomizationForm = !hidden;
            }
        }
        protected override object FindColumn(string property) {
            string fieldName = FindColumnFieldName(property);
            if(!string.IsNullOrEmpty(fieldName)) {
                foreach(GridViewColumn column in ListEditor.Grid.Columns) {
                    GridViewDataColumnWithInfo gridColumn = column as GridViewDataColumnWithInfo;
                    if(gridColumn != null && gridColumn.FieldName == fieldName) {
                        return gridColumn;
                    }
                }
            }
            // Reached when no field name could be built or no grid column has that field name. The
            // warning is logged and null is returned.
            Tracing.Tracer.LogWarning(String.Format(ExceptionLocalizerTemplate<ConditionalEditorStateExceptionResourceLocalizer, ConditionalEditorStateExceptionId>.GetExceptionMessage(ConditionalEditorStateExceptionId.EditorStateCustomizationCouldNotFindInfoForTheItem),
                "GridViewDataColumnWithInfo", property));
            return null;
        }
        protected virtual string FindColumnFieldName(string property) {
            // Returns null when the view model has no column for the property.
            IModelColumn model = View.Model.Columns[property];
            if(model != null) {
                ObjectEditorHelperBase editorHelper = new ObjectEditorHelperBase(
                    XafTypesInfo.Instance.FindTypeInfo(model.ModelMember.Type), model);
                IMemberInfo subMember = editorHelper.DisplayMember;
                // For example, property Customer with display member Name gives Customer.Name.
                // Without a display member the result is just Customer.
                string fieldName = model.PropertyName + (subMember != null ? "." + subMember.Name : "");
                return fieldName;
            }
            return null;
        }
    }
}
