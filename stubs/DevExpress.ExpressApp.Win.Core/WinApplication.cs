// Stands in for the WinForms framework's application: a detail view gets, for each item, the
// property editor that the editor factory makes as the item's model says, and the WinForms layout
// manager, which puts each item of the layout (groups flattened; all items when the layout is
// empty) on a line of its own: the member's caption beside the item's control; a control that can
// be resized (a filter control) takes the room left.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
using DevExpress.Utils.Controls;

namespace DevExpress.ExpressApp.Win {
    public class WinApplication : XafApplication {
        protected override ViewItem CreateDetailViewItem(IModelViewItem model, Type objectType) {
            return EditorFactory.CreateDetailViewEditor(false, (IModelMemberViewItem)model, objectType, this, null);
        }
        protected override LayoutManager CreateLayoutManager() {
            return new WinLayoutManager();
        }
    }
    public class WinLayoutManager : LayoutManager {
        public override object LayoutControls(IModelViewLayout layout, IList<ViewItem> items) {
            List<string> ids = layout.SelectMany(ItemIds).ToList();
            TableLayoutPanel panel = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, AutoScroll = true };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach(ViewItem item in ids.Count == 0 ? items : ids.Select(id => items.FirstOrDefault(viewItem => viewItem.Id == id)).Where(viewItem => viewItem != null)) {
                PropertyEditor editor = item as PropertyEditor;
                Control control = (Control)item.Control;
                IXtraResizableControl resizable = control as IXtraResizableControl;
                if(resizable != null)
                    control.MinimumSize = resizable.MinSize;
                control.Dock = resizable != null ? DockStyle.Fill : DockStyle.Top;
                panel.RowStyles.Add(resizable != null ? new RowStyle(SizeType.Percent, 100) : new RowStyle(SizeType.AutoSize));
                panel.Controls.Add(new Label { Text = editor != null ? CaptionHelper.GetFullMemberCaption(editor.ObjectTypeInfo, editor.PropertyName) + ":" : item.Id, AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Top });
                panel.Controls.Add(control);
            }
            return panel;
        }
        static IEnumerable<string> ItemIds(IModelViewLayoutElement element) {
            IEnumerable<IModelViewLayoutElement> children = element as IEnumerable<IModelViewLayoutElement> ?? (element as IEnumerable<IModelLayoutGroup>);
            return children == null ? new[] { element.Id } : children.SelectMany(ItemIds);
        }
    }
}
