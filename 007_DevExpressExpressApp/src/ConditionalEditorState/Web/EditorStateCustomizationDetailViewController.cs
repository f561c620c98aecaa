/*
 * Applies conditional editor-state rules to the layout items of web detail views. The controller
 * stays active only when the view's layout manager is a WebLayoutManager. While active, it records
 * each created layout item through FillInfoToLayoutMap. After the view controls exist, it hooks
 * the template's PreRender once to run the customization and then clear that map. Hiding an item
 * spreads upward, because each parent group or tab container is hidden when none of its children
 * stays visible.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Web.Layout;
using System.Web.UI;
using DevExpress.ExpressApp;

namespace DevExpress.ExpressApp.ConditionalEditorState.Web {
    public class EditorStateCustomizationDetailViewController : EditorStateCustomizationDetailViewControllerBase {
        protected override void UpdateControllerActivity(View view) {
			base.UpdateControllerActivity(view);
            DetailView dV = view as DetailView;
            if(dV != null) {
                // For any other layout manager the controller is deactivated, and the
                // LayoutManager property below would return null, which is why OnDeactivated
                // checks it.
                Active["LayoutManagerSupportsConditionalEditorStateRules"] = dV.LayoutManager is WebLayoutManager;
            }
        }
        public WebLayoutManager LayoutManager {
            get { return base.LayoutManager as WebLayoutManager;}
        }
        protected override void OnActivated() {
            base.OnActivated();
            LayoutManager.ItemCreated += new EventHandler<ItemCreatedEventArgs>(LayoutManager_ItemCreated);
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // Customization is deferred to the template's PreRender, when the ItemCreated handler
            // has already filled the layout map for the items.
            if(IsReady) {
                ((Control)(Frame.Template)).PreRender += new EventHandler(Control_PreRender);
            }
        }
        protected override void OnDeactivated() {
            if(LayoutManager != null) {
                LayoutManager.ItemCreated -= new EventHandler<ItemCreatedEventArgs>(LayoutManager_ItemCreated);
            }
            base.OnDeactivated();
        }
        private void LayoutManager_ItemCreated(object sender, ItemCreatedEventArgs e) {
            FillInfoToLayoutMap(e.DetailViewItem, e.ModelLayoutElement, e.TemplateContainer);
        }
        /// <summary>
        /// Detaches itself before doing any work, so each subscription runs the customization once,
        /// and then clears the layout map it relied on.
        /// </summary>
        private void Control_PreRender(object sender, EventArgs e) {
            ((Control)(sender)).PreRender -= new EventHandler(Control_PreRender);
            ForceCustomization(EditorStateCustomizationContext.ViewControlsCreated);
            ResetInfoToLayoutMap();
        }
        /// <summary>
        /// item must be a LayoutItemTemplateContainerBase, or the cast throws. After the item
        /// itself is hidden, a plain layout group re-checks its tab container and a tabbed group or
        /// ordinary item re-checks its parent group. The recursion ends where a parent is null.
        /// </summary>
        protected override void HideEditorCore(object item, bool hidden) {
            LayoutItemTemplateContainerBase container = (LayoutItemTemplateContainerBase)item;
            HideLayoutItem(container, hidden, HideEditorMode);
            if (container is LayoutGroupTemplateContainerBase) {
                if(container is LayoutGroupTemplateContainer) {
                    HideLayoutGroup((LayoutGroupTemplateContainer)container);
                } else if(container is TabbedGroupTemplateContainer) {
                    HideItemsWithinLayoutGroup(container);
                }
            } else {
                HideItemsWithinLayoutGroup(container);
            }
        }
        public virtual void HideItemsWithinLayoutGroup(LayoutItemTemplateContainerBase layoutItem) {
            LayoutGroupTemplateContainer container = layoutItem.ParentGroupTemplateContainer;
            if (container != null) {
                HideEditorCore(container, ShouldHideParentContainer(container));
            }
        }
        public virtual void HideLayoutGroup(LayoutGroupTemplateContainer layoutGroup) {
            TabbedGroupTemplateContainer container = layoutGroup.ParentTabbedGroupTemplateContainer;
            // A group sitting on a tab page is judged against its tab container, and any other
            // group is judged against its enclosing group.
            if(container != null && layoutGroup.IsOnTabPage) {
                HideEditorCore(container, ShouldHideParentContainer(container));
            } else {
                HideItemsWithinLayoutGroup(layoutGroup);
            }
        }
        public virtual void HideLayoutItem(LayoutItemTemplateContainerBase layoutItem, bool hidden, HideEditorMode mode) {
            // The appearance visibility comes from ResolveHiding under the given mode, while the
            // container's Visible flag below follows hidden directly.
            bool visible = ResolveHiding(layoutItem, hidden, mode);
            if (layoutItem.DetailViewItem is IAppearanceVisibility) {
                ((IAppearanceVisibility)layoutItem.DetailViewItem).Visibility = visible ? ViewItemVisibility.Show : ViewItemVisibility.Hide;
            }
            layoutItem.Visible = !hidden;
            LayoutGroupTemplateContainer group = layoutItem as LayoutGroupTemplateContainer;
            if (group != null) {
                // A group also shows or hides its content along with its own frame.
                group.IsContentVisible = !hidden;
            }
        }
        /// <summary>
        /// Returns true when no child is visible, and also when Items is empty. For example, three
        /// children that are all hidden give a count of 0, so the result is true.
        /// </summary>
        public static bool ShouldHideParentContainer(LayoutGroupTemplateContainerBase container) {
            int numberOfVisibleItems = 0;
            foreach(KeyValuePair<string, LayoutItemTemplateContainerBase> pair in container.Items) {
                if(pair.Value.Visible) {
                    numberOfVisibleItems++;
                }
            }
            return numberOfVisibleItems == 0;
        }
    }
}
