// Stands in for the application framework's web layout manager: builds a template container for
// each element of the detail view's layout (an item, a group, a tabbed group whose groups are
// its tab pages), telling of each as it is created, and renders the visible ones; a group whose
// content is hidden renders as an empty frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Web.Layout {
    public class ItemCreatedEventArgs : EventArgs {
        public ItemCreatedEventArgs(ViewItem detailViewItem, IModelViewLayoutElement modelLayoutElement, LayoutItemTemplateContainerBase templateContainer) {
            DetailViewItem = detailViewItem;
            ModelLayoutElement = modelLayoutElement;
            TemplateContainer = templateContainer;
        }
        public ViewItem DetailViewItem { get; }
        public IModelViewLayoutElement ModelLayoutElement { get; }
        public LayoutItemTemplateContainerBase TemplateContainer { get; }
    }
    public class WebLayoutManager : LayoutManager {
        public event EventHandler<ItemCreatedEventArgs> ItemCreated;
        public override object LayoutControls(IModelViewLayout layout, IList<ViewItem> items) {
            LayoutControl control = new LayoutControl();
            foreach(ViewItem item in items)
                control.Controls.Add((Control)item.Control);
            foreach(IModelViewLayoutElement element in layout)
                control.Roots.Add(CreateContainer(element, items, null));
            return control;
        }
        LayoutItemTemplateContainerBase CreateContainer(IModelViewLayoutElement element, IList<ViewItem> items,
            LayoutGroupTemplateContainer parentGroup, TabbedGroupTemplateContainer parentTabbedGroup = null) {
            LayoutItemTemplateContainerBase container;
            ViewItem viewItem = null;
            if(element is IModelTabbedGroup) {
                TabbedGroupTemplateContainer tabbedGroup = new TabbedGroupTemplateContainer(element, parentGroup);
                foreach(IModelLayoutGroup page in (IModelTabbedGroup)element)
                    tabbedGroup.Items.Add(page.Id, CreateContainer(page, items, null, tabbedGroup));
                container = tabbedGroup;
            }
            else if(element is IModelLayoutGroup) {
                LayoutGroupTemplateContainer group = new LayoutGroupTemplateContainer(element, parentGroup, parentTabbedGroup);
                foreach(IModelViewLayoutElement child in (IModelLayoutGroup)element)
                    group.Items.Add(child.Id, CreateContainer(child, items, group));
                container = group;
            }
            else {
                viewItem = items.FirstOrDefault(item => item.Id == element.Id);
                container = new LayoutItemTemplateContainer(element, parentGroup, viewItem);
            }
            ItemCreated?.Invoke(this, new ItemCreatedEventArgs(viewItem, element, container));
            return container;
        }
        class LayoutControl : Control {
            public List<LayoutItemTemplateContainerBase> Roots { get; } = new List<LayoutItemTemplateContainerBase>();
            protected override void Render(HtmlTextWriter writer) {
                foreach(LayoutItemTemplateContainerBase root in Roots)
                    root.Render(writer);
            }
        }
    }
    public abstract class LayoutItemTemplateContainerBase {
        protected LayoutItemTemplateContainerBase(IModelViewLayoutElement model, LayoutGroupTemplateContainer parentGroupTemplateContainer, ViewItem detailViewItem) {
            Model = model;
            ParentGroupTemplateContainer = parentGroupTemplateContainer;
            DetailViewItem = detailViewItem;
        }
        public IModelViewLayoutElement Model { get; }
        public LayoutGroupTemplateContainer ParentGroupTemplateContainer { get; }
        /// <summary>
        /// The view item an item places; null for a group.
        /// </summary>
        public ViewItem DetailViewItem { get; }
        public bool Visible { get; set; } = true;
        internal void Render(HtmlTextWriter writer) {
            if(!Visible)
                return;
            writer.AddAttribute(HtmlTextWriterAttribute.Id, Model.Id);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, GetType().Name);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderContent(writer);
            writer.RenderEndTag();
        }
        protected abstract void RenderContent(HtmlTextWriter writer);
    }
    public class LayoutItemTemplateContainer : LayoutItemTemplateContainerBase {
        public LayoutItemTemplateContainer(IModelViewLayoutElement model, LayoutGroupTemplateContainer parentGroupTemplateContainer, ViewItem detailViewItem)
            : base(model, parentGroupTemplateContainer, detailViewItem) {
        }
        protected override void RenderContent(HtmlTextWriter writer) {
            writer.Write(Model.Id + ": ");
            if(DetailViewItem != null)
                ((Control)DetailViewItem.Control).RenderControl(writer);
        }
    }
    public abstract class LayoutGroupTemplateContainerBase : LayoutItemTemplateContainerBase {
        protected LayoutGroupTemplateContainerBase(IModelViewLayoutElement model, LayoutGroupTemplateContainer parentGroupTemplateContainer)
            : base(model, parentGroupTemplateContainer, null) {
        }
        public Dictionary<string, LayoutItemTemplateContainerBase> Items { get; } = new Dictionary<string, LayoutItemTemplateContainerBase>();
        protected override void RenderContent(HtmlTextWriter writer) {
            foreach(LayoutItemTemplateContainerBase item in Items.Values)
                item.Render(writer);
        }
    }
    public class LayoutGroupTemplateContainer : LayoutGroupTemplateContainerBase {
        public LayoutGroupTemplateContainer(IModelViewLayoutElement model, LayoutGroupTemplateContainer parentGroupTemplateContainer, TabbedGroupTemplateContainer parentTabbedGroupTemplateContainer)
            : base(model, parentGroupTemplateContainer) {
            ParentTabbedGroupTemplateContainer = parentTabbedGroupTemplateContainer;
        }
        public TabbedGroupTemplateContainer ParentTabbedGroupTemplateContainer { get; }
        public bool IsOnTabPage {
            get { return ParentTabbedGroupTemplateContainer != null; }
        }
        public bool IsContentVisible { get; set; } = true;
        protected override void RenderContent(HtmlTextWriter writer) {
            if(IsContentVisible)
                base.RenderContent(writer);
        }
    }
    /// <summary>
    /// Its items are its tab pages.
    /// </summary>
    public class TabbedGroupTemplateContainer : LayoutGroupTemplateContainerBase {
        public TabbedGroupTemplateContainer(IModelViewLayoutElement model, LayoutGroupTemplateContainer parentGroupTemplateContainer)
            : base(model, parentGroupTemplateContainer) {
        }
    }
}
