/*
 * Property editors that edit a criteria string in a filter editor control. The editor binds to the
 * control's FilterString and reads the filtered type and object space from a CriteriaEditorHelper
 * that it shares with the control, the tree control and the column collection. Setup has to run
 * before the control is created, because those objects read the helper in their constructors.
 * Criteria are parsed against the filtered type, and values that refer to objects are converted
 * between objects and strings through FilterWithObjectsProcessor. Values starting with "@" are
 * treated as registered parameter names. Every filter edit marks the object space modified and
 * reports a new control value.
 */
using System;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Editors;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.ViewInfo;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using System.Collections;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.XtraLayout;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.XtraVerticalGrid.Rows;
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Menu;
using DevExpress.ExpressApp.Filtering;
using DevExpress.Utils.Controls;
using DevExpress.Utils;
using DevExpress.ExpressApp.Utils;
using System.ComponentModel;
namespace DevExpress.ExpressApp.Win.Editors {
    /// <summary>
    /// Base editor that hosts a filter control and forwards the show and dispose events of its
    /// lookup value editors to ILookupEditProvider subscribers.
    /// </summary>
    public class CriteriaPropertyEditorBase : WinPropertyEditor, IComplexPropertyEditor, IDependentPropertyEditor, ILookupEditProvider {
        /// <summary>
        /// Created once in Setup and handed to every filter control this editor creates, so all of
        /// them see the same object space and owner.
        /// </summary>
        private CriteriaEditorHelper helper;
        public CriteriaPropertyEditorBase(Type objectType, IModelMemberViewItem model)
            : base(objectType, model) {
            // The framework reads and writes the control's FilterString, which converts object
            // values to strings on read and parses and converts them back on write.
            ControlBindingProperty = "FilterString";
        }
        protected CriteriaEditorHelper Helper {
            get { return helper; }
        }
        protected override void OnAllowEditChanged() {
            base.OnAllowEditChanged();
            // Refresh on the filter control also rebuilds its column collection, so the columns
            // follow the new edit state.
            if (Control != null) {
                Control.Enabled = AllowEdit;
                Control.Refresh();
            }
        }
        protected override object CreateControlCore() {
            XafFilterControlBase control = CreateFilterControl();
            ((Control)control).Enabled = AllowEdit;
            control.FilterChanged += new FilterChangedEventHandler(filterControl_FilterChanged);
            return control;
        }
        protected virtual XafFilterControlBase CreateFilterControl() {
            return new XafFilterControl(helper);
        }
        protected override void OnControlCreated() {
            base.OnControlCreated();
            // CreateControlCore only returns filter controls derived from XafFilterControlBase, so
            // this cast is expected to succeed.
            XafFilterControlBase filterControl = Control as XafFilterControlBase;
            filterControl.FilterControl.BeforeShowValueEditor += new ShowValueEditorEventHandler(control_BeforeShowValueEditor);
            filterControl.FilterControl.DisposeValueEditor += new DisposeValueEditorEventHandler(control_DisposeValueEditor);
        }
        /// <summary>
        /// A lookup value editor that is being disposed raises HideControl. Editors of any other
        /// type are ignored.
        /// </summary>
        void control_DisposeValueEditor(object sender, ValueEditorEventArgs e) {
            LookupEdit lookup = e.Editor as LookupEdit;
            if (lookup != null) {
                OnLookupEditHide(lookup);
            }
        }
        /// <summary>
        /// Raised before a lookup value editor is shown, so subscribers can configure it while it
        /// is still hidden.
        /// </summary>
        void control_BeforeShowValueEditor(object sender, ShowValueEditorEventArgs e) {
            LookupEdit lookup = e.Editor as LookupEdit;
            if (lookup != null) {

                OnLookupEditCreated(lookup);
            }
        }
        /// <summary>
        /// SetModified is called only while the object space is still unmodified and is passed the
        /// owner object. The control value change is reported in either case, so the edited
        /// criteria gets written back.
        /// </summary>
        void filterControl_FilterChanged(object sender, FilterChangedEventArgs e) {
            if (!helper.ObjectSpace.IsModified) {
                helper.ObjectSpace.SetModified(helper.Owner);
            }
            OnControlValueChanged();
        }
        /// <summary>
        /// The owner is assigned before the base handler runs, so the value read it triggers
        /// already uses the new object.
        /// </summary>
        protected override void OnCurrentObjectChanged() {
            helper.Owner = CurrentObject;
            base.OnCurrentObjectChanged();
        }
        protected override void ReadValueCore() {
            // Editing is blocked under the key "The data type is defined" until the helper knows a
            // filtered type. The refresh rebuilds the columns before the base reads the value into
            // the control.
            AllowEdit.SetItemValue("The data type is defined", helper.FilteredTypeInfo != null);
            Control.Refresh();
            base.ReadValueCore();
        }
        protected override void Dispose(bool disposing) {
            try {
                // Passing null detaches the helper from its object space. The finally block makes
                // sure the base still disposes if that call throws.
                if (disposing && helper != null) {
                    helper.SetupObjectSpace(null);
                }
            } finally {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// The first call creates the helper from the application, the object space and the member
        /// metadata. Later calls only switch the object space on the same helper, which the
        /// existing controls already hold.
        /// </summary>
        public void Setup(IObjectSpace objectSpace, XafApplication application) {
            if (helper == null) {
                helper = new CriteriaEditorHelper(application, objectSpace, this.MemberInfo, ObjectTypeInfo);
            }
            helper.SetupObjectSpace(objectSpace);
        }
        /// <summary>
        /// Reports a single master property, the member that holds the criteria object type, so the
        /// editor can be refreshed when that member changes.
        /// </summary>
        public IList<string> MasterProperties {
            get { return new string[] { helper.CriteriaObjectTypeMemberInfo.Name }; }
        }
        
        /// <summary>
        /// Explicit interface events stored in private delegates, so only this class can raise
        /// them, through OnLookupEditCreated and OnLookupEditHide.
        /// </summary>
        private event EventHandler<LookupEditProviderEventArgs> lookupEditCreated;
        event EventHandler<LookupEditProviderEventArgs> ILookupEditProvider.ControlCreated {
            add { lookupEditCreated += value; }
            remove { lookupEditCreated -= value; }
        }
        private event EventHandler<LookupEditProviderEventArgs> lookupEditHide;
        event EventHandler<LookupEditProviderEventArgs> ILookupEditProvider.HideControl {
            add { lookupEditHide += value; }
            remove { lookupEditHide -= value; }
        }
        protected void OnLookupEditCreated(LookupEdit control) {
            if (lookupEditCreated != null) {
                lookupEditCreated(this, new LookupEditProviderEventArgs(control));
            }
        }
        protected void OnLookupEditHide(LookupEdit control) {
            if (lookupEditHide != null) {
                lookupEditHide(this, new LookupEditProviderEventArgs(control));
            }
        }
    }
    /// <summary>
    /// Uses the default filter control. Control hides the base property and casts it to the
    /// concrete control type.
    /// </summary>
    public class CriteriaPropertyEditor : CriteriaPropertyEditorBase {
        public CriteriaPropertyEditor(Type objectType, IModelMemberViewItem model)
            : base(objectType, model) {
        }
        public new XafFilterControl Control {
            get { return (XafFilterControl)base.Control; }
        }
    }
    /// <summary>
    /// Same editor, but it creates the extended control, which offers both visual and text editing.
    /// </summary>
    public class ExtendedCriteriaPropertyEditor : CriteriaPropertyEditorBase {
        public ExtendedCriteriaPropertyEditor(Type objectType, IModelMemberViewItem model)
            : base(objectType, model) {
        }
        protected override XafFilterControlBase CreateFilterControl() {
            return new XafExtendedFilterControl(Helper);
        }
        public new XafExtendedFilterControl Control {
            get { return (XafExtendedFilterControl)base.Control; }
        }
    }

    [HiddenToolboxItem]
    public class XafFilterControlBase : FilterEditorControl, IXtraResizableControl {
        private CriteriaEditorHelper helper;
        /// <summary>
        /// Replaced by a new instance on every rebuild, so columns added through AddFilterColumn
        /// last only until the next Refresh or parse.
        /// </summary>
        private MemberInfoFilterColumnCollection xafFilterColumns;

        /// <summary>
        /// The columns are built at once from the current FilterString, so the helper must already
        /// be set up.
        /// </summary>
        public XafFilterControlBase(CriteriaEditorHelper helper) : base() {
            this.helper = helper;
            UpdateFilterColumnsCollection();
        }
        /// <summary>
        /// Returns null if the tree is not an XafFilterTreeControl, although CreateTreeControl here
        /// always creates one.
        /// </summary>
        public new XafFilterTreeControl FilterControl {
            get { return Tree as XafFilterTreeControl; }
        }
        public void AddFilterColumn(string memberName) {
            XafFilterColumns.AddFilterColumn(memberName);
        }
        protected MemberInfoFilterColumnCollection XafFilterColumns {
            get {
                return xafFilterColumns;
            }
        }
        protected override DevExpress.XtraEditors.FilterControl CreateTreeControl() {
            return new XafFilterTreeControl(helper);
        }
        void UpdateFilterColumnsCollection() {
            UpdateFilterColumnsCollection(FilterString);
        }
        /// <summary>
        /// The base control receives both the new collection and its default column, so it never
        /// keeps the columns of an earlier build.
        /// </summary>
        void UpdateFilterColumnsCollection(string filterString) {
            xafFilterColumns = new MemberInfoFilterColumnCollection(helper, filterString);
            base.SetFilterColumnsCollection(XafFilterColumns);
            base.SetDefaultColumn(XafFilterColumns.DefaultColumn);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void DoRaiseFilterChanged() {
        }

        /// <summary>
        /// When an object space is present and the processor recognises constValue as an object
        /// reference, the object itself is returned instead of the base parse.
        /// </summary>
        protected override object DeserializeFilterValue(FilterColumn column, string constValue,
            object trialValue) {
            object value;
            if (helper.ObjectSpace != null && new FilterWithObjectsProcessor(helper.ObjectSpace).CanConvertStringToObject(constValue, out value))
                return value;
            return base.DeserializeFilterValue(column, constValue, trialValue);
        }
        protected override string SerializeFilterValue(FilterColumn column, object value) {
            // Lookup columns store the processor's string for the object, wrapped in single
            // quotes. For example, a string S becomes 'S'.
            if (helper.ObjectSpace != null && (column != null && column.ColumnEditor.IsFilterLookUp))
                return "\'" + new FilterWithObjectsProcessor(helper.ObjectSpace).GetStringForObject(value) + "\'";
            return base.SerializeFilterValue(column, value);
        }
        public override void Refresh() {
            base.Refresh();
            UpdateFilterColumnsCollection();
        }
        /// <summary>
        /// With an object space and a criteria, the string is regenerated through CriteriaToString
        /// so object values become strings. Otherwise the base string is returned, with an empty
        /// string returned as null.
        /// </summary>
        public string FilterString {
            get {
                if (helper.ObjectSpace != null && !object.ReferenceEquals(FilterCriteria, null)) {
                    return CriteriaToString(FilterCriteria);
                }
                if (string.IsNullOrEmpty(base.FilterString))
                    return null;
                return base.FilterString;
            }
            set {
                // Assigns only when the value differs from the current getter result. This avoids
                // a reparse, and each reparse rebuilds the columns.
                if (FilterString != value)
                    base.FilterString = value;
            }
        }
        /// <summary>
        /// Names registered in ParametersFactory resolve to the parameter's current value. Any
        /// other name returns false and leaves value null.
        /// </summary>
        protected override bool GetFilterValueByParameterName(string customParameterName, out object value) {
            value = null;
            if (ParametersFactory.GetRegisteredParameterNames().Contains(customParameterName)) {
                value = ParametersFactory.CreateParameter(customParameterName).CurrentValue;
                return true;
            }
            return false;
        }
        protected override CriteriaOperator CriteriaFromString(string value) {
            // Empty input, and text that CriteriaWrapper fails to parse for the filtered type,
            // both produce the result of parsing an empty string. Parse errors are swallowed.
            if (string.IsNullOrEmpty(value))
                return CriteriaOperator.Parse(string.Empty);

            Type type = helper.FilteredTypeInfo != null ? helper.FilteredTypeInfo.Type : null;
            CriteriaWrapper wrapper = null;
            try {
                wrapper = new CriteriaWrapper(type, value, false);
            }
            catch { }
            if (wrapper == null) {
                return CriteriaOperator.Parse(string.Empty);
            }
            if (helper.ObjectSpace != null) {
                // Object references in the parsed criteria are converted from strings to objects
                // in place, and only when an object space exists.
                new FilterWithObjectsProcessor(helper.ObjectSpace).Process(wrapper.CriteriaOperator, FilterWithObjectsProcessorMode.StringToObject);
            }
            UpdateFilterColumnsCollection(value);
            return wrapper.CriteriaOperator;
        }

        /// <summary>
        /// Null gives an empty string. A clone is converted so that turning objects into strings
        /// leaves the live criteria in the editor untouched.
        /// </summary>
        protected override string CriteriaToString(CriteriaOperator value) {
            if (object.ReferenceEquals(value, null)) {
                return string.Empty;
            }
            CriteriaOperator copy = CriteriaOperator.Clone(value);
            new FilterWithObjectsProcessor(helper.ObjectSpace).Process(copy, FilterWithObjectsProcessorMode.ObjectToString);
            return copy.ToString();
        }

        /// <summary>
        /// Layout integration: Changed is never raised, no caption is shown, MaxSize is unbounded
        /// (Size.Empty), and MinSize is 100 by 100.
        /// </summary>
        event EventHandler IXtraResizableControl.Changed {
            add { }
            remove { }
        }
        bool IXtraResizableControl.IsCaptionVisible {
            get { return false; }
        }
        Size IXtraResizableControl.MaxSize {
            get { return Size.Empty; }
        }
        Size IXtraResizableControl.MinSize {
            get { return new Size(100, 100); }
        }
    }

    [HiddenToolboxItem]
    public class XafFilterTreeControl : FilterControl {
        /// <summary>
        /// Adapts an IParameter to the filter control's IFilterParameter by passing its Name and
        /// Type through.
        /// </summary>
        public class FilterParameterWrapper : IFilterParameter {
            private IParameter parameter;

            public FilterParameterWrapper(IParameter parameter) {
                this.parameter = parameter;
            }
            public IParameter Parameter {
                get { return parameter; }
            }
            string IFilterParameter.Name {
                get { return Parameter.Name; }
            }
            Type IFilterParameter.Type {
                get { return Parameter.Type; }
            }
        }
        CriteriaEditorHelper helper;
        public XafFilterTreeControl(CriteriaEditorHelper helper) {
            this.helper = helper;
        }
        private bool IsValueParametrized() {
            OperandValue operand = GetFocusedOperandValue();
            return operand.Value != null && operand.Value is string && ((string)operand.Value).StartsWith("@");
        }
        private bool IsValueEmpty() {
            return GetFocusedOperandValue().Value == null;
        }
        /// <summary>
        /// Scans the label items of the focused node for the one whose element reports the current
        /// focus. Returns null when no node is focused or nothing matches.
        /// </summary>
        private FilterLabelInfoTextViewInfo GetFocusedItem() {
            if (FocusInfo.Node != null) {
                for (int i = 0; i < FocusInfo.Node.LabelInfo.ViewInfo.Count; i++) {
                    FilterLabelInfoTextViewInfo item = FocusInfo.Node.LabelInfo.ViewInfo[i] as FilterLabelInfoTextViewInfo;
                    NodeElement element = item.InfoText.Tag as NodeElement;
                    if (element != null && element.GetFocusInfo() == FocusInfo) {
                        return item;
                    }
                }
            }
            return null;
        }
        private void ShowValueMenu() {
            XafFilterControlViewInfo vi = (XafFilterControlViewInfo)FilterViewInfo;
            vi.ClearValueMenu();
            // With more than one entry, the menu pops up under the focused label, at its left edge
            // and bottom. With a single entry, that entry is clicked directly.
            if (vi.ValueMenu.Items.Count > 1) {
                FilterLabelInfoTextViewInfo focusedItem = GetFocusedItem();
                if (focusedItem != null) {
                    Point pt = new Point(focusedItem.ItemBounds.X, focusedItem.Bottom);
                    DevExpress.Utils.Menu.MenuManagerHelper.ShowMenu(vi.ValueMenu, LookAndFeel, MenuManager, this, pt);
                }
            }
            else {
                OnValueClick(vi.ValueMenu.Items[0], EventArgs.Empty);
            }
        }
        /// <summary>
        /// Starts from the base list, or an empty list if the base returns none, and appends a
        /// wrapper for each registered parameter the factory can create.
        /// </summary>
        protected override IList<IFilterParameter> GetParameters() {
            IList<IFilterParameter> result = base.GetParameters();
            if (result == null) {
                result = new List<IFilterParameter>();
            }
            foreach (string name in ParametersFactory.GetRegisteredParameterNames()) {
                IParameter parameter = ParametersFactory.CreateParameter(name);
                if (parameter != null) {
                    result.Add(new FilterParameterWrapper(parameter));
                }
            }
            return result;
        }
        private OperandValue GetFocusedOperandValue() {
            // The focused element index minus two selects the operand, so element index 2 maps to
            // the first additional operand.
            return (OperandValue)GetFocusedNode().AdditionalOperands[FocusInfo.ElementIndex - 2];
        }
        private void ConvertEnumValue(ClauseNode node) {
            OperandValue value = (OperandValue)node.AdditionalOperands[FocusInfo.ElementIndex - 2];
            // Applies only when the first operand names a column of enum type and the value is
            // still a string. The caption is mapped back to an enum value, and any failure clears
            // the value to null.
            if (!node.FirstOperand.Equals(null) && !String.IsNullOrEmpty(node.FirstOperand.PropertyName) && FilterColumns[node.FirstOperand].ColumnType.IsEnum && value.Value is String) {
                EnumDescriptor ed = new EnumDescriptor(FilterColumns[node.FirstOperand].ColumnType);
                try {
                    value.Value = ed.ParseCaption(ed.GetCaption((String)value.Value));
                }
                catch {
                    value.Value = null;
                }
            }
        }
        private void ShowButtons(RepositoryItemButtonEdit buttonEdit) {
            foreach (EditorButton button in buttonEdit.Buttons) {
                button.Visible = true;
            }
        }
        private void RepositoryItem_EditValueChanged(object sender, EventArgs e) {
            // Change events are passed on only while an active editor exists and reports itself
            // modified.
            if (ActiveEditor != null && ActiveEditor.IsModified)
                RaiseFilterChanged(new FilterChangedEventArgs(FilterChangedAction.ValueChanged, GetFocusedNode()));
        }
        protected internal void OnValueClick(object sender, EventArgs e) {
            ClauseNode node = (ClauseNode)FocusInfo.Node;
            OperandValue value = (OperandValue)node.AdditionalOperands[FocusInfo.ElementIndex - 2];
            DXMenuItem item = sender as DXMenuItem;
            if (String.IsNullOrEmpty((String)item.Tag)) {
                if (value.Value != null) {
                    value.Value = null;
                }
                CreateActiveEditor();
            }
            else {
                string newValue = "@" + item.Tag;
                if (value.Value == null || (value.Value != null && newValue != value.Value.ToString())) {
                    value.Value = "@" + item.Tag;
                    RaiseFilterChanged(new FilterChangedEventArgs(FilterChangedAction.ValueChanged, node));
                    RefreshNodes();
                }
            }
        }
        protected internal ClauseNode GetFocusedNode() {
            return (ClauseNode)FocusInfo.Node;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void DoRaiseFilterChanged() {
            RaiseFilterChanged(new FilterChangedEventArgs(FilterChangedAction.FilterChangedByCode, null));
        }
        /// <summary>
        /// A property element with a known type opens a ModelBrowser dialog in place of the base
        /// menu, and the chosen member goes through MenuItemPropertyClick. Without a type, the base
        /// menu is used.
        /// </summary>
        protected override void ShowElementMenu(ElementType type) {
            if (type == ElementType.Property) {
                if (helper.FilteredTypeInfo != null) {
                    ModelBrowser pb = new ModelBrowser(helper.FilteredTypeInfo.Type);
                    if (pb.ShowDialog()) {
                        MenuItemPropertyClick(pb.SelectedMember);
                    }
                    return;
                }
            }
            else if (ElementType.Value == type) {
                // Empty or parameter values offer the value menu. A literal value is first turned
                // from an enum caption back into an enum value, and then an editor opens directly.
                // Value elements never reach the base menu.
                if (IsValueEmpty() || IsValueParametrized()) {
                    ShowValueMenu();
                }
                else {
                    ConvertEnumValue(((ClauseNode)FocusInfo.Node));
                    CreateActiveEditor();
                }
                return;
            }
            base.ShowElementMenu(type);
        }
        /// <summary>
        /// ShowValueMenu casts FilterViewInfo to this type, so the two must stay in step.
        /// </summary>
        protected override DevExpress.XtraEditors.ViewInfo.BaseStyleControlViewInfo CreateViewInfo() {
            return new XafFilterControlViewInfo(this);
        }
        protected override void OnEnabledChanged(EventArgs e) {
            base.OnEnabledChanged(e);
            // Appearances are updated so the enabled or disabled look shows at once.
            if (ViewInfo != null) {
                ViewInfo.UpdateAppearances();
            }
        }
        protected override void InitRepositoryProperties(RepositoryItem ri) {
            base.InitRepositoryProperties(ri);
            // Every value editor's repository item gets this handler, so typed values raise
            // FilterChanged.
            ri.EditValueChanged += new EventHandler(RepositoryItem_EditValueChanged);
        }
        /// <summary>
        /// Before the base switches the property, any operand value whose runtime type differs from
        /// the new column type is cleared. For example, a string value is cleared when the new
        /// column is of type int.
        /// </summary>
        protected override void MenuItemPropertyClick(string propertyName) {
            ClauseNode node = GetFocusedNode();
            foreach (CriteriaOperator op in node.AdditionalOperands) {
                if (op is OperandValue) {
                    OperandValue opValue = (OperandValue)op;
                    if (opValue.Value != null && !opValue.Value.GetType().Equals(FilterColumns[propertyName].ColumnType)) {
                        opValue.Value = null;
                    }
                }
            }
            base.MenuItemPropertyClick(propertyName);
        }
    }
    [HiddenToolboxItem]
    public class XafFilterControl : XafFilterControlBase {
        public XafFilterControl(CriteriaEditorHelper helper)
            : base(helper) {
            ViewMode = FilterEditorViewMode.Simple;
        }
    }
    [HiddenToolboxItem]
    public class XafExtendedFilterControl : XafFilterControlBase {
        public XafExtendedFilterControl(CriteriaEditorHelper helper)
            : base(helper) {
            ViewMode = FilterEditorViewMode.VisualAndText;
        }
    }

    /// <summary>
    /// Filter columns built from the members the model browser shows for the filtered type, plus
    /// the helper's default column.
    /// </summary>
    public class MemberInfoFilterColumnCollection : FilterColumnCollection {
        private IFilterColumnCollectionHelper helper;
        private RepositoryEditorsFactory repositoryEditorsFactory;
        FilterColumn defaultColumn;
        /// <summary>
        /// Uses a ModelBrowserAdapter rooted at the type, with collections shown, and takes the
        /// type's children as the candidate members.
        /// </summary>
        internal static IEnumerable GetDisplayMembers(ITypeInfo typeInfo) {
            return new ModelBrowserAdapter() { RootValue = typeInfo, ShowCollection = true }.GetChildren(typeInfo);
        }
        public MemberInfoFilterColumnCollection(IFilterColumnCollectionHelper helper, string filterString) {
            this.helper = helper;
            repositoryEditorsFactory = new RepositoryEditorsFactory(helper.Application, helper.ObjectSpace);
            // Without a filtered type, the collection holds at most the default column.
            if (helper.FilteredTypeInfo != null) {
                foreach (IMemberInfo memberInfo in GetDisplayMembers(helper.FilteredTypeInfo)) {
                    AddFilterColumn(memberInfo);
                }
            }
            AddDefaultColumn();
        }
        /// <summary>
        /// Adds the default column by name when it was not already among the displayed members.
        /// </summary>
        protected virtual void AddDefaultColumn() {
            if (DefaultColumn == null && !string.IsNullOrEmpty(helper.GetDefaultColumnFieldName())) {
                AddFilterColumn(helper.GetDefaultColumnFieldName());
            }
        }
        protected IFilterColumnCollectionHelper Helper {
            get { return helper; }
        }
        public FilterColumn DefaultColumn
        {
            get { return defaultColumn; }
        }

        public override string GetValueScreenText(OperandProperty property, object value) {
            // A value starting with "@" is shown as is, so parameter names appear verbatim.
            if (value is string && ((string)value).StartsWith("@")) {
                return (string)value;
            }
            return base.GetValueScreenText(property, value);
        }
        public void AddFilterColumn(string memberName) {
            // FindMember may return null, and the private overload ignores that case.
            AddFilterColumn(helper.FilteredTypeInfo.FindMember(memberName));
        }
        private void AddFilterColumn(IMemberInfo memberInfo) {
            // Members whose owner type is not assignable from the filtered type are rejected. A
            // name already in the collection is skipped, so duplicates are never added.
            if (memberInfo == null || !memberInfo.Owner.Type.IsAssignableFrom(Helper.FilteredTypeInfo.Type)) {
                return;
            }
            if (this[memberInfo.Name] == null) {
                MemberInfoFilterColumn filterColumn = new MemberInfoFilterColumn(memberInfo, helper, repositoryEditorsFactory);
                base.Add(filterColumn);
                // The column becomes the default when its name matches the helper's default field
                // name.
                if (memberInfo.Name == helper.GetDefaultColumnFieldName()) {
                    defaultColumn = filterColumn;
                }
            }
        }
    }
}
