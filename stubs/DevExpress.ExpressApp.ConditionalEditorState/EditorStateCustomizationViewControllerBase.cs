// Stands in for the conditional-editor-state controller bases: a controller is active for a view
// whose class carries rules for views of its kind; it tells whether a rule puts an object's
// property editor in a state, and on demand hides or shows each editor that a Hidden rule names,
// as the rules say for the view's current object. The list-view base hides columns, the
// detail-view base the layout items recorded as the layout is created.
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Localization;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.ConditionalEditorState {
    public abstract class EditorStateCustomizationViewControllerBase<ViewT> : ViewController<ViewT> where ViewT : ObjectView {
        List<EditorStateRuleAttribute> rules = new List<EditorStateRuleAttribute>();

        protected EditorStateCustomizationViewControllerBase(ViewType targetViewType) {
            TargetViewType = targetViewType;
        }
        public bool IsReady {
            get { return Active && View != null; }
        }
        protected override void OnViewChanging(View view) {
            base.OnViewChanging(view);
            UpdateControllerActivity(view);
        }
        protected virtual void UpdateControllerActivity(View view) {
            ObjectView objectView = view as ObjectView;
            rules = objectView == null ? new List<EditorStateRuleAttribute>()
                : objectView.ObjectTypeInfo.Type.GetCustomAttributes(typeof(EditorStateRuleAttribute), true).Cast<EditorStateRuleAttribute>()
                    .Where(rule => rule.ViewType == ViewType.Any || rule.ViewType == TargetViewType).ToList();
            Active["HasEditorStateRules"] = rules.Count > 0;
        }
        /// <summary>
        /// True when a rule of the state names the property and the object fits its criteria.
        /// </summary>
        public bool ShouldCustomizeEditor(object obj, string propertyName, EditorState state, EditorStateCustomizationContext context) {
            return rules.Any(rule => rule.EditorState == state && rule.PropertyNames.Contains(propertyName) && Fit(rule, obj));
        }
        static bool Fit(EditorStateRuleAttribute rule, object obj) {
            CriteriaOperator criteria = CriteriaOperator.Parse(rule.Criteria);
            return ReferenceEquals(criteria, null) || obj != null && new ExpressionEvaluator(new EvaluatorContextDescriptorDefault(obj.GetType()), criteria).Fit(obj);
        }
        public void ForceCustomization(EditorStateCustomizationContext context) {
            foreach(string property in rules.Where(rule => rule.EditorState == EditorState.Hidden).SelectMany(rule => rule.PropertyNames).Distinct())
                HideEditor(property, ShouldCustomizeEditor(View.CurrentObject, property, EditorState.Hidden, context));
        }
        protected abstract void HideEditor(string property, bool hidden);
    }
    public abstract class EditorStateCustomizationListViewControllerBase : EditorStateCustomizationViewControllerBase<ListView> {
        protected EditorStateCustomizationListViewControllerBase() : base(ViewType.ListView) {
        }
        public ListEditor ListEditor {
            get { return View == null ? null : View.Editor; }
        }
        protected override void HideEditor(string property, bool hidden) {
            object column = FindColumn(property);
            if(column != null)
                HideColumnCore(column, hidden);
        }
        protected abstract object FindColumn(string property);
        protected abstract void HideColumnCore(object column, bool hidden);
    }
    public abstract class EditorStateCustomizationDetailViewControllerBase : EditorStateCustomizationViewControllerBase<DetailView> {
        readonly Dictionary<string, object> infoToLayoutMap = new Dictionary<string, object>();

        protected EditorStateCustomizationDetailViewControllerBase() : base(ViewType.DetailView) {
        }
        public LayoutManager LayoutManager {
            get { return View == null ? null : View.LayoutManager; }
        }
        public HideEditorMode HideEditorMode { get; set; }
        /// <summary>
        /// Records the layout item made for a view item (or for a group, by its layout Id).
        /// </summary>
        protected void FillInfoToLayoutMap(ViewItem detailViewItem, IModelViewLayoutElement modelLayoutElement, object layoutItem) {
            infoToLayoutMap[detailViewItem != null ? detailViewItem.Id : modelLayoutElement.Id] = layoutItem;
        }
        protected void ResetInfoToLayoutMap() {
            infoToLayoutMap.Clear();
        }
        protected override void HideEditor(string property, bool hidden) {
            object layoutItem;
            if(infoToLayoutMap.TryGetValue(property, out layoutItem))
                HideEditorCore(layoutItem, hidden);
            else
                Tracing.Tracer.LogWarning(string.Format(ExceptionLocalizerTemplate<ConditionalEditorStateExceptionResourceLocalizer, ConditionalEditorStateExceptionId>
                    .GetExceptionMessage(ConditionalEditorStateExceptionId.EditorStateCustomizationCouldNotFindInfoForTheItem), "layout item", property));
        }
        protected abstract void HideEditorCore(object item, bool hidden);
        /// <summary>
        /// Whether the view item of a layout item shows.
        /// </summary>
        protected virtual bool ResolveHiding(object item, bool hidden, HideEditorMode mode) {
            return !hidden;
        }
    }
}
