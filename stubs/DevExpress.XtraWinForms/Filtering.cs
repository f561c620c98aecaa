// Stand-in for the DevExpress WinForms filter controls, built on System.Windows.Forms. A filter
// control shows criteria as a tree of text lines: groups (And, Or, Not And, Not Or) holding their
// conditions, each "[column] operation value", its columns given by a filter column collection (a
// path "Customer.Name" is found through a column's children). A click on an element (or Space on
// the focused one) opens what it offers: the columns, the operations of the column's clause set,
// the group's kinds and commands, or, for a value, the in-place editor of its column, whose value
// is written to the condition as it changes. The filter editor control holds the tree (with the
// criteria's text under it in the VisualAndText view) and reads and writes the criteria as text.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Controls
{
    public enum StringId
    {
        FilterControlValue, FilterEmptyValue, FilterAddCondition, FilterAddGroup, FilterRemoveNode,
        FilterGroupAnd, FilterGroupOr, FilterGroupNotAnd, FilterGroupNotOr,
        FilterClauseEquals, FilterClauseDoesNotEqual, FilterClauseGreater, FilterClauseGreaterOrEqual,
        FilterClauseLess, FilterClauseLessOrEqual, FilterClauseLike, FilterClauseIsNull, FilterClauseIsNotNull
    }

    /// <summary>The texts the editors show; an application may put another localizer in Active.</summary>
    public class Localizer
    {
        private static readonly string[] texts =
        {
            "Value", "<enter a value>", "Add Condition", "Add Group", "Remove",
            "And", "Or", "Not And", "Not Or",
            "Equals", "Does not equal", "Is greater than", "Is greater than or equal to",
            "Is less than", "Is less than or equal to", "Is like", "Is blank", "Is not blank"
        };

        public static Localizer Active { get; set; } = new Localizer();

        public virtual string GetLocalizedString(StringId id) { return texts[(int)id]; }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>What a control is drawn with: its default appearance, made again by UpdateAppearances.</summary>
    public class BaseStyleControlViewInfo
    {
        private AppearanceDefault appearance;

        public BaseStyleControlViewInfo(Control owner) { OwnerControl = owner; }

        public Control OwnerControl { get; private set; }
        public AppearanceDefault Appearance { get { return appearance ?? (appearance = CreateDefaultAppearance()); } }

        protected virtual AppearanceDefault CreateDefaultAppearance()
        {
            return new AppearanceDefault(GetSystemColor(SystemColors.WindowText), GetSystemColor(SystemColors.Window));
        }

        /// <summary>The colour that stands for a system colour (no skin changes it here).</summary>
        protected Color GetSystemColor(Color color) { return color; }

        public void UpdateAppearances()
        {
            appearance = CreateDefaultAppearance();
            OwnerControl.Invalidate();
        }
    }
}

namespace DevExpress.XtraEditors.Filtering
{
    public interface IFilterParameter
    {
        string Name { get; }
        Type Type { get; }
    }

    public enum ElementType { None, Group, Property, Operation, Value, NodeAdd, NodeRemove }
    public enum GroupType { And, Or, NotAnd, NotOr }
    public enum ClauseType { Equals, DoesNotEqual, Greater, GreaterOrEqual, Less, LessOrEqual, Like, IsNull, IsNotNull }
    public enum FilterChangedAction { FilterChangedByCode, AddNode, RemoveNode, PropertyChanged, OperationChanged, ValueChanged, GroupTypeChanged }

    public class FilterChangedEventArgs : EventArgs
    {
        public FilterChangedEventArgs(FilterChangedAction action, Node currentNode) { Action = action; CurrentNode = currentNode; }

        public FilterChangedAction Action { get; private set; }
        public Node CurrentNode { get; private set; }
    }

    public delegate void FilterChangedEventHandler(object sender, FilterChangedEventArgs e);

    public class ValueEditorEventArgs : EventArgs
    {
        public ValueEditorEventArgs(BaseEdit editor) { Editor = editor; }

        public BaseEdit Editor { get; private set; }
    }

    public class ShowValueEditorEventArgs : ValueEditorEventArgs
    {
        public ShowValueEditorEventArgs(BaseEdit editor) : base(editor) { }
    }

    public delegate void ShowValueEditorEventHandler(object sender, ShowValueEditorEventArgs e);
    public delegate void DisposeValueEditorEventHandler(object sender, ValueEditorEventArgs e);

    /// <summary>A column that conditions can be written on: its field, type, caption, editor and clause set.</summary>
    public abstract class FilterColumn : IDisposable
    {
        public virtual FilterColumn Parent { get { return null; } }
        public virtual bool HasChildren { get { return false; } }
        public virtual List<FilterColumn> Children { get { return new List<FilterColumn>(); } }
        public virtual bool IsAggregate { get { return false; } }
        /// <summary>A list's column offers no conditions of its own: the property menu leaves it out.</summary>
        public virtual bool IsList { get { return false; } }
        public abstract FilterColumnClauseClass ClauseClass { get; }
        public abstract string ColumnCaption { get; }
        public abstract RepositoryItem ColumnEditor { get; }
        public abstract Type ColumnType { get; }
        public abstract string FieldName { get; }
        public abstract Image Image { get; }

        /// <summary>The field name from the top column down: "Customer.Name".</summary>
        public string FullName { get { return Parent == null ? FieldName : Parent.FullName + "." + FieldName; } }

        public virtual void SetImage(Image image) { }
        public virtual void Dispose() { }
    }

    public class FilterColumnCollection : Collection<FilterColumn>
    {
        /// <summary>The column of that field name or path; null when there is none.</summary>
        public FilterColumn this[string fieldName]
        {
            get
            {
                FilterColumn column = this.FirstOrDefault(item => item.FieldName == fieldName);
                IEnumerable<FilterColumn> level = this;
                foreach (string name in column != null || fieldName == null ? new string[0] : fieldName.Split('.'))
                {
                    column = level.FirstOrDefault(item => item.FieldName == name);
                    if (column == null) return null;
                    level = column.HasChildren ? column.Children : new List<FilterColumn>();
                }
                return column;
            }
        }

        public FilterColumn this[OperandProperty property] { get { return property == null ? null : this[property.PropertyName]; } }

        /// <summary>A value's text: the caption of its item in an image combo editor, else its own text.</summary>
        public virtual string GetValueScreenText(OperandProperty property, object value)
        {
            if (value == null) return Localizer.Active.GetLocalizedString(StringId.FilterEmptyValue);
            var column = this[property];
            var combo = column == null ? null : column.ColumnEditor as RepositoryItemComboBox;
            var item = combo == null ? null : combo.Items.OfType<ImageComboBoxItem>()
                .FirstOrDefault(i => Equals(i.Value, value) || (i.Value is Enum && value is string && i.Value.ToString() == (string)value));
            return item != null ? item.Description : Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    public struct FilterControlFocusInfo
    {
        public FilterControlFocusInfo(Node node, int elementIndex) { Node = node; ElementIndex = elementIndex; }

        public Node Node { get; private set; }
        public int ElementIndex { get; private set; }

        public static bool operator ==(FilterControlFocusInfo a, FilterControlFocusInfo b) { return a.Node == b.Node && a.ElementIndex == b.ElementIndex; }
        public static bool operator !=(FilterControlFocusInfo a, FilterControlFocusInfo b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is FilterControlFocusInfo && this == (FilterControlFocusInfo)obj; }
        public override int GetHashCode() { return (Node == null ? 0 : Node.GetHashCode()) ^ ElementIndex; }
    }

    /// <summary>An element of a node's line: what it is, its index on the line and its text.</summary>
    public class NodeElement
    {
        internal NodeElement(Node node, ElementType elementType, int index, string text)
        {
            Node = node;
            ElementType = elementType;
            Index = index;
            Text = text;
        }

        public Node Node { get; private set; }
        public ElementType ElementType { get; private set; }
        public int Index { get; private set; }
        public string Text { get; private set; }

        public FilterControlFocusInfo GetFocusInfo() { return new FilterControlFocusInfo(Node, Index); }
    }

    public class InfoText
    {
        internal InfoText(string text, object tag) { Text = text; Tag = tag; }

        public string Text { get; private set; }
        public object Tag { get; private set; }
    }

    /// <summary>A piece of text on a node's line, tagged with its element, where it is drawn.</summary>
    public class FilterLabelInfoTextViewInfo
    {
        internal FilterLabelInfoTextViewInfo(InfoText infoText, Rectangle itemBounds) { InfoText = infoText; ItemBounds = itemBounds; }

        public InfoText InfoText { get; private set; }
        public Rectangle ItemBounds { get; private set; }
        public int Bottom { get { return ItemBounds.Bottom; } }
    }

    public class NodeLabelInfo
    {
        public List<FilterLabelInfoTextViewInfo> ViewInfo { get; } = new List<FilterLabelInfoTextViewInfo>();
    }

    public abstract class Node
    {
        public GroupNode ParentNode { get; internal set; }
        public NodeLabelInfo LabelInfo { get; } = new NodeLabelInfo();

        internal int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
        internal abstract List<NodeElement> GetElements(FilterControl owner);
        internal abstract CriteriaOperator ToCriteria();

        /// <summary>The node (a group, or a condition in the root group) that criteria make.</summary>
        internal static Node FromCriteria(CriteriaOperator criteria)
        {
            var group = criteria as GroupOperator;
            var unary = criteria as UnaryOperator;
            var binary = criteria as BinaryOperator;
            if (group != null) return new GroupNode(group.OperatorType == GroupOperatorType.And ? GroupType.And : GroupType.Or, group.Operands.Select(FromCriteria));
            if (unary != null && unary.OperatorType == UnaryOperatorType.IsNull && unary.Operand is OperandProperty)
                return new ClauseNode((OperandProperty)unary.Operand, ClauseType.IsNull);
            if (unary != null && unary.Operand is UnaryOperator && ((UnaryOperator)unary.Operand).OperatorType == UnaryOperatorType.IsNull)
                return new ClauseNode((OperandProperty)((UnaryOperator)unary.Operand).Operand, ClauseType.IsNotNull);
            if (unary != null)
            {
                var inner = FromCriteria(unary.Operand) as GroupNode;
                if (inner != null) { inner.NodeType = inner.NodeType == GroupType.Or ? GroupType.NotOr : GroupType.NotAnd; return inner; }
                return new GroupNode(GroupType.NotAnd, new[] { FromCriteria(unary.Operand) });
            }
            if (binary != null && binary.LeftOperand is OperandProperty)
            {
                var clause = new ClauseNode((OperandProperty)binary.LeftOperand, ClauseTypeOf(binary.OperatorType));
                clause.AdditionalOperands.Add(binary.RightOperand);
                return clause;
            }
            throw new NotSupportedException("The filter control shows no condition such as " + criteria + ".");
        }

        private static ClauseType ClauseTypeOf(BinaryOperatorType type)
        {
            switch (type)
            {
                case BinaryOperatorType.NotEqual: return ClauseType.DoesNotEqual;
                case BinaryOperatorType.Greater: return ClauseType.Greater;
                case BinaryOperatorType.GreaterOrEqual: return ClauseType.GreaterOrEqual;
                case BinaryOperatorType.Less: return ClauseType.Less;
                case BinaryOperatorType.LessOrEqual: return ClauseType.LessOrEqual;
                case BinaryOperatorType.Like: return ClauseType.Like;
                default: return ClauseType.Equals;
            }
        }
    }

    public class GroupNode : Node
    {
        public GroupNode(GroupType nodeType, IEnumerable<Node> subNodes)
        {
            NodeType = nodeType;
            foreach (var node in subNodes) { node.ParentNode = this; SubNodes.Add(node); }
        }

        public GroupType NodeType { get; set; }
        public List<Node> SubNodes { get; } = new List<Node>();

        /// <summary>0: the group's kind, 1: add a condition, 2: remove (not the root's).</summary>
        internal override List<NodeElement> GetElements(FilterControl owner)
        {
            var elements = new List<NodeElement>
            {
                new NodeElement(this, ElementType.Group, 0, Localizer.Active.GetLocalizedString(StringId.FilterGroupAnd + (int)NodeType)),
                new NodeElement(this, ElementType.NodeAdd, 1, "(+)"),
            };
            if (ParentNode != null) elements.Add(new NodeElement(this, ElementType.NodeRemove, 2, "(x)"));
            return elements;
        }

        internal override CriteriaOperator ToCriteria()
        {
            var operands = SubNodes.Select(node => node.ToCriteria()).Where(criteria => criteria != null).ToList();
            if (operands.Count == 0) return null;
            bool and = NodeType == GroupType.And || NodeType == GroupType.NotAnd;
            var inner = operands.Count == 1 ? operands[0] : new GroupOperator(and ? GroupOperatorType.And : GroupOperatorType.Or, operands);
            return NodeType == GroupType.NotAnd || NodeType == GroupType.NotOr ? new UnaryOperator(UnaryOperatorType.Not, inner) : inner;
        }
    }

    public class ClauseNode : Node
    {
        public ClauseNode(OperandProperty firstOperand, ClauseType operation)
        {
            FirstOperand = firstOperand;
            Operation = operation;
        }

        public OperandProperty FirstOperand { get; set; }
        public ClauseType Operation { get; set; }
        /// <summary>The values compared with the property: one, none for the blank tests.</summary>
        public List<CriteriaOperator> AdditionalOperands { get; } = new List<CriteriaOperator>();

        /// <summary>0: the column, 1: the operation, 2 and on: the values, then remove.</summary>
        internal override List<NodeElement> GetElements(FilterControl owner)
        {
            var column = owner.FilterColumns[FirstOperand];
            var elements = new List<NodeElement>
            {
                new NodeElement(this, ElementType.Property, 0, "[" + (column != null ? column.ColumnCaption : FirstOperand.PropertyName) + "]"),
                new NodeElement(this, ElementType.Operation, 1, Localizer.Active.GetLocalizedString(StringId.FilterClauseEquals + (int)Operation)),
            };
            foreach (var operand in AdditionalOperands)
            {
                var value = operand as OperandValue;
                elements.Add(new NodeElement(this, ElementType.Value, elements.Count,
                    value != null ? owner.FilterColumns.GetValueScreenText(FirstOperand, value.Value) : operand.ToString()));
            }
            elements.Add(new NodeElement(this, ElementType.NodeRemove, elements.Count, "(x)"));
            return elements;
        }

        internal override CriteriaOperator ToCriteria()
        {
            if (Operation == ClauseType.IsNull) return new UnaryOperator(UnaryOperatorType.IsNull, FirstOperand);
            if (Operation == ClauseType.IsNotNull) return new UnaryOperator(UnaryOperatorType.Not, new UnaryOperator(UnaryOperatorType.IsNull, FirstOperand));
            BinaryOperatorType[] types = { BinaryOperatorType.Equal, BinaryOperatorType.NotEqual, BinaryOperatorType.Greater, BinaryOperatorType.GreaterOrEqual,
                BinaryOperatorType.Less, BinaryOperatorType.LessOrEqual, BinaryOperatorType.Like };
            return new BinaryOperator(FirstOperand, AdditionalOperands[0], types[(int)Operation]);
        }
    }

    /// <summary>How a filter control is drawn: the colours of its text and background.</summary>
    public class FilterControlViewInfo : BaseStyleControlViewInfo
    {
        public FilterControlViewInfo(FilterControl owner) : base(owner) { }

        public new FilterControl OwnerControl { get { return (FilterControl)base.OwnerControl; } }
    }
}

namespace DevExpress.XtraEditors
{
    public enum FilterEditorViewMode { Simple, VisualAndText }

    /// <summary>The tree of conditions; see the top of this file.</summary>
    public class FilterControl : Control
    {
        private static readonly ClauseType[] genericClauses =
            { ClauseType.Equals, ClauseType.DoesNotEqual, ClauseType.Greater, ClauseType.GreaterOrEqual, ClauseType.Less, ClauseType.LessOrEqual, ClauseType.IsNull, ClauseType.IsNotNull };
        private GroupNode root = new GroupNode(GroupType.And, new Node[0]);
        private FilterColumnCollection filterColumns = new FilterColumnCollection();
        private FilterControlFocusInfo focusInfo;
        private BaseStyleControlViewInfo viewInfo;

        public FilterControl()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Size = new Size(300, 150);
        }

        public event FilterChangedEventHandler FilterChanged;
        public event ShowValueEditorEventHandler BeforeShowValueEditor;
        public event DisposeValueEditorEventHandler DisposeValueEditor;

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public IDXMenuManager MenuManager { get; set; }
        public BaseStyleControlViewInfo ViewInfo { get { return viewInfo ?? (viewInfo = CreateViewInfo()); } }
        public FilterControlViewInfo FilterViewInfo { get { return (FilterControlViewInfo)ViewInfo; } }
        public GroupNode RootNode { get { return root; } }
        /// <summary>The in-place editor of a value, while one is open.</summary>
        public BaseEdit ActiveEditor { get; private set; }
        /// <summary>The column a new condition is written on (else the first column).</summary>
        public FilterColumn DefaultColumn { get; set; }

        public FilterColumnCollection FilterColumns
        {
            get { return filterColumns; }
            set { filterColumns = value ?? new FilterColumnCollection(); RefreshNodes(); }
        }

        public CriteriaOperator FilterCriteria
        {
            get { return root.ToCriteria(); }
            set
            {
                CloseActiveEditor();
                Node node = value == null ? null : Node.FromCriteria(value);
                root = node as GroupNode ?? new GroupNode(GroupType.And, node == null ? new Node[0] : new[] { node });
                focusInfo = new FilterControlFocusInfo();
                RefreshNodes();
            }
        }

        public FilterControlFocusInfo FocusInfo
        {
            get { return focusInfo; }
            set { focusInfo = value; Invalidate(); }
        }

        private FilterLabelInfoTextViewInfo FocusedItem
        {
            get
            {
                return focusInfo.Node == null ? null : focusInfo.Node.LabelInfo.ViewInfo
                    .FirstOrDefault(item => ((NodeElement)item.InfoText.Tag).GetFocusInfo() == focusInfo);
            }
        }

        private IEnumerable<Node> AllNodes(Node node)
        {
            var group = node as GroupNode;
            return new[] { node }.Concat(group == null ? new Node[0] : group.SubNodes.SelectMany(AllNodes));
        }

        protected virtual BaseStyleControlViewInfo CreateViewInfo() { return new FilterControlViewInfo(this); }

        /// <summary>The parameters a value can name ("@Name"), offered by the value menu of the plain control.</summary>
        protected virtual IList<IFilterParameter> GetParameters() { return null; }

        /// <summary>Called with the settings of each in-place editor before it is shown.</summary>
        protected virtual void InitRepositoryProperties(RepositoryItem ri) { }

        protected void RaiseFilterChanged(FilterChangedEventArgs e)
        {
            FilterChanged?.Invoke(this, e);
        }

        /// <summary>Lays the lines of the nodes out again and draws them.</summary>
        public void RefreshNodes()
        {
            int top = 4, height = Font.Height + 4;
            foreach (var node in AllNodes(root))
            {
                int left = 4 + node.Level * 20;
                node.LabelInfo.ViewInfo.Clear();
                foreach (var element in node.GetElements(this))
                {
                    int width = TextRenderer.MeasureText(element.Text, Font).Width;
                    node.LabelInfo.ViewInfo.Add(new FilterLabelInfoTextViewInfo(new InfoText(element.Text, element), new Rectangle(left, top, width, height)));
                    left += width + 4;
                }
                top += height + 2;
            }
            Invalidate();
        }

        /// <summary>Opens what the focused element offers.</summary>
        public void ShowElementMenu()
        {
            var item = FocusedItem;
            if (item != null) ShowElementMenu(((NodeElement)item.InfoText.Tag).ElementType);
        }

        protected virtual void ShowElementMenu(ElementType type)
        {
            var clause = focusInfo.Node as ClauseNode;
            var group = focusInfo.Node as GroupNode;
            var menu = new DXPopupMenu();
            if (type == ElementType.Property)
                foreach (var column in FilterColumns.Where(c => !c.IsList))
                {
                    string name = column.FullName;
                    menu.Items.Add(new DXMenuItem(column.ColumnCaption, (s, e) => MenuItemPropertyClick(name)));
                }
            else if (type == ElementType.Operation)
                foreach (var operation in Clauses(FilterColumns[clause.FirstOperand]))
                    menu.Items.Add(new DXMenuItem(Localizer.Active.GetLocalizedString(StringId.FilterClauseEquals + (int)operation), (s, e) => SetOperation(clause, operation)));
            else if (type == ElementType.Value)
            {
                var column = FilterColumns[clause.FirstOperand];
                var parameters = (GetParameters() ?? new IFilterParameter[0]).Where(p => column != null && p.Type == column.ColumnType).ToList();
                if (parameters.Count == 0) { CreateActiveEditor(); return; }
                var value = (OperandValue)clause.AdditionalOperands[focusInfo.ElementIndex - 2];
                menu.Items.Add(new DXMenuItem(Localizer.Active.GetLocalizedString(StringId.FilterControlValue), (s, e) => CreateActiveEditor()));
                foreach (var parameter in parameters)
                    menu.Items.Add(new DXMenuItem(parameter.Name, (s, e) => { value.Value = "@" + ((DXMenuItem)s).Caption; RaiseFilterChanged(new FilterChangedEventArgs(FilterChangedAction.ValueChanged, clause)); RefreshNodes(); }));
            }
            else if (type == ElementType.Group)
            {
                foreach (GroupType groupType in Enum.GetValues(typeof(GroupType)))
                {
                    GroupType chosen = groupType;
                    menu.Items.Add(new DXMenuItem(Localizer.Active.GetLocalizedString(StringId.FilterGroupAnd + (int)groupType), (s, e) =>
                    {
                        group.NodeType = chosen;
                        RaiseFilterChanged(new FilterChangedEventArgs(FilterChangedAction.GroupTypeChanged, group));
                        RefreshNodes();
                    }));
                }
                menu.Items.Add(new DXMenuItem(Localizer.Active.GetLocalizedString(StringId.FilterAddCondition), (s, e) => AddCondition(group)) { BeginGroup = true });
                menu.Items.Add(new DXMenuItem(Localizer.Active.GetLocalizedString(StringId.FilterAddGroup), (s, e) => AddCondition(AddNode(group, new GroupNode(GroupType.And, new Node[0])))));
                if (group.ParentNode != null) menu.Items.Add(new DXMenuItem(Localizer.Active.GetLocalizedString(StringId.FilterRemoveNode), (s, e) => RemoveNode(group)));
            }
            else if (type == ElementType.NodeAdd)
                AddCondition(group);
            else if (type == ElementType.NodeRemove)
                RemoveNode(focusInfo.Node);
            var item = FocusedItem;
            if (menu.Items.Count > 0 && item != null)
                MenuManagerHelper.ShowMenu(menu, LookAndFeel, MenuManager, this, new Point(item.ItemBounds.X, item.Bottom));
        }

        private static IEnumerable<ClauseType> Clauses(FilterColumn column)
        {
            return column != null && column.ClauseClass == FilterColumnClauseClass.String ? genericClauses.Concat(new[] { ClauseType.Like }) : genericClauses;
        }

        /// <summary>Writes the condition on another column; an operation the column does not offer becomes Equals.</summary>
        protected virtual void MenuItemPropertyClick(string propertyName)
        {
            var clause = (ClauseNode)focusInfo.Node;
            clause.FirstOperand = new OperandProperty(propertyName);
            if (!Clauses(FilterColumns[propertyName]).Contains(clause.Operation)) SetOperation(clause, ClauseType.Equals);
            RaiseFilterChanged(new FilterChangedEventArgs(FilterChangedAction.PropertyChanged, clause));
            RefreshNodes();
        }

        private void SetOperation(ClauseNode clause, ClauseType operation)
        {
            clause.Operation = operation;
            bool blankTest = operation == ClauseType.IsNull || operation == ClauseType.IsNotNull;
            if (blankTest) clause.AdditionalOperands.Clear();
            else if (clause.AdditionalOperands.Count == 0) clause.AdditionalOperands.Add(new OperandValue(null));
            RaiseFilterChanged(new FilterChangedEventArgs(FilterChangedAction.OperationChanged, clause));
            RefreshNodes();
        }

        private GroupNode AddNode(GroupNode group, GroupNode node)
        {
            node.ParentNode = group;
            group.SubNodes.Add(node);
            return node;
        }

        /// <summary>Adds a condition on the default column to the group and focuses its value.</summary>
        private void AddCondition(GroupNode group)
        {
            var column = DefaultColumn ?? FilterColumns.FirstOrDefault();
            if (column == null) return;
            var clause = new ClauseNode(new OperandProperty(column.FullName), ClauseType.Equals) { ParentNode = group };
            clause.AdditionalOperands.Add(new OperandValue(null));
            group.SubNodes.Add(clause);
            RaiseFilterChanged(new FilterChangedEventArgs(FilterChangedAction.AddNode, clause));
            RefreshNodes();
            FocusInfo = new FilterControlFocusInfo(clause, 2);
        }

        private void RemoveNode(Node node)
        {
            CloseActiveEditor();
            node.ParentNode.SubNodes.Remove(node);
            FocusInfo = new FilterControlFocusInfo(node.ParentNode, 0);
            RaiseFilterChanged(new FilterChangedEventArgs(FilterChangedAction.RemoveNode, node.ParentNode));
            RefreshNodes();
        }

        /// <summary>
        /// Opens the in-place editor of the focused value, made from its column's editor settings
        /// (a text editor for a value of no column); each change of its value is written to the
        /// condition.
        /// </summary>
        public void CreateActiveEditor()
        {
            CloseActiveEditor();
            var clause = focusInfo.Node as ClauseNode;
            int index = focusInfo.ElementIndex - 2;
            var operand = clause == null || index < 0 || index >= clause.AdditionalOperands.Count ? null : clause.AdditionalOperands[index] as OperandValue;
            if (operand == null) return;
            var column = FilterColumns[clause.FirstOperand];
            var editor = new BaseEdit(column != null ? column.ColumnEditor : new RepositoryItemTextEdit());
            InitRepositoryProperties(editor.Properties);
            editor.EditValue = operand.Value;
            editor.IsModified = false;
            editor.EditValueChanged += (s, e) => operand.Value = ToColumnType(editor.EditValue, column == null ? typeof(object) : column.ColumnType);
            editor.InnerEditor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) CloseActiveEditor(); };
            editor.Leave += (s, e) => { if (ActiveEditor == editor && IsHandleCreated) BeginInvoke(new Action(() => { if (ActiveEditor == editor) CloseActiveEditor(); })); };
            var item = FocusedItem;
            if (item != null) editor.SetBounds(item.ItemBounds.X, item.ItemBounds.Y - 2, Math.Max(120, item.ItemBounds.Width + 20), editor.Height);
            ActiveEditor = editor;
            BeforeShowValueEditor?.Invoke(this, new ShowValueEditorEventArgs(editor));
            Controls.Add(editor);
            editor.Focus();
        }

        /// <summary>Text typed for a value of another type is read as that type's value, if it can be.</summary>
        private static object ToColumnType(object value, Type columnType)
        {
            Type type = Nullable.GetUnderlyingType(columnType) ?? columnType;
            var text = value as string;
            if (text == null || type == typeof(object) || type == typeof(string)) return value;
            if (text.Length == 0) return null;
            try { return TypeDescriptor.GetConverter(type).ConvertFromString(text); }
            catch (Exception e) when (e is FormatException || e is NotSupportedException || e is ArgumentException || e.InnerException is FormatException) { return text; }
        }

        /// <summary>Closes the in-place editor; a changed value raises FilterChanged.</summary>
        public void CloseActiveEditor()
        {
            var editor = ActiveEditor;
            if (editor == null) return;
            ActiveEditor = null;
            DisposeValueEditor?.Invoke(this, new ValueEditorEventArgs(editor));
            Controls.Remove(editor);
            editor.Dispose();
            if (editor.IsModified) RaiseFilterChanged(new FilterChangedEventArgs(FilterChangedAction.ValueChanged, focusInfo.Node));
            RefreshNodes();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            RefreshNodes();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var appearance = ViewInfo.Appearance;
            e.Graphics.Clear(appearance.BackColor);
            foreach (var item in AllNodes(root).SelectMany(node => node.LabelInfo.ViewInfo))
            {
                var element = (NodeElement)item.InfoText.Tag;
                Color color = !Enabled ? appearance.ForeColor : element.ElementType == ElementType.Property ? Color.Blue
                    : element.ElementType == ElementType.Operation ? Color.Maroon : element.ElementType == ElementType.Value ? Color.DarkGreen
                    : element.ElementType == ElementType.Group ? Color.Red : Color.Gray;
                TextRenderer.DrawText(e.Graphics, item.InfoText.Text, Font, item.ItemBounds, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                if (Focused && element.GetFocusInfo() == focusInfo) ControlPaint.DrawFocusRectangle(e.Graphics, item.ItemBounds);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            var item = AllNodes(root).SelectMany(node => node.LabelInfo.ViewInfo).FirstOrDefault(i => i.ItemBounds.Contains(e.Location));
            if (item == null) return;
            FocusInfo = ((NodeElement)item.InfoText.Tag).GetFocusInfo();
            ShowElementMenu();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
        }

        /// <summary>Left and Right move the focus along the elements; Space or Enter opens the focused one.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            var elements = AllNodes(root).SelectMany(node => node.LabelInfo.ViewInfo).Select(item => ((NodeElement)item.InfoText.Tag).GetFocusInfo()).ToList();
            int index = elements.IndexOf(focusInfo);
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter) ShowElementMenu();
            else if (e.KeyCode == Keys.Right && elements.Count > 0) FocusInfo = elements[(index + 1) % elements.Count];
            else if (e.KeyCode == Keys.Left && elements.Count > 0) FocusInfo = elements[(index + elements.Count - 1) % elements.Count];
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
    }

    /// <summary>
    /// The tree of conditions (made by CreateTreeControl when first needed) and, in the VisualAndText
    /// view, the criteria's text under it, which can be edited and is read on leaving it.
    /// </summary>
    public class FilterEditorControl : Control
    {
        private DevExpress.XtraEditors.FilterControl tree;
        private FilterColumnCollection filterColumns;
        private FilterColumn defaultColumn;
        private FilterEditorViewMode viewMode;
        private TextBox text;

        public FilterEditorControl()
        {
            Size = new Size(300, 200);
        }

        public event FilterChangedEventHandler FilterChanged;

        public DevExpress.XtraEditors.FilterControl Tree
        {
            get
            {
                if (tree == null)
                {
                    tree = CreateTreeControl();
                    tree.Dock = DockStyle.Fill;
                    tree.FilterColumns = filterColumns;
                    tree.DefaultColumn = defaultColumn;
                    tree.FilterChanged += (s, e) => { ShowText(); FilterChanged?.Invoke(this, e); };
                    Controls.Add(tree);
                    tree.BringToFront();
                }
                return tree;
            }
        }

        public DevExpress.XtraEditors.FilterControl FilterControl { get { return Tree; } }

        public FilterEditorViewMode ViewMode
        {
            get { return viewMode; }
            set
            {
                viewMode = value;
                if (viewMode == FilterEditorViewMode.VisualAndText && text == null)
                {
                    text = new TextBox { Dock = DockStyle.Bottom, Multiline = true, Height = 60, ScrollBars = ScrollBars.Vertical };
                    text.Leave += (s, e) => ReadText();
                    Controls.Add(text);
                    ShowText();
                }
                if (text != null) text.Visible = viewMode == FilterEditorViewMode.VisualAndText;
            }
        }

        public CriteriaOperator FilterCriteria
        {
            get { return Tree.FilterCriteria; }
            set { Tree.FilterCriteria = value; ShowText(); }
        }

        public string FilterString
        {
            get { return CriteriaToString(FilterCriteria); }
            set { FilterCriteria = CriteriaFromString(value); }
        }

        protected virtual DevExpress.XtraEditors.FilterControl CreateTreeControl() { return new DevExpress.XtraEditors.FilterControl(); }

        protected void SetFilterColumnsCollection(FilterColumnCollection columns)
        {
            filterColumns = columns;
            if (tree != null) tree.FilterColumns = columns;
        }

        protected void SetDefaultColumn(FilterColumn column)
        {
            defaultColumn = column;
            if (tree != null) tree.DefaultColumn = column;
        }

        protected virtual CriteriaOperator CriteriaFromString(string value) { return CriteriaOperator.Parse(value); }

        protected virtual string CriteriaToString(CriteriaOperator value) { return ReferenceEquals(value, null) ? string.Empty : value.ToString(); }

        /// <summary>A value of the column as text (a criteria literal).</summary>
        protected virtual string SerializeFilterValue(FilterColumn column, object value) { return new OperandValue(value).ToString(); }

        /// <summary>The value that a criteria literal's text stands for; trialValue is the literal's own value.</summary>
        protected virtual object DeserializeFilterValue(FilterColumn column, string constValue, object trialValue) { return trialValue; }

        /// <summary>The current value of a parameter that criteria values name; false when none has the name.</summary>
        protected virtual bool GetFilterValueByParameterName(string customParameterName, out object value)
        {
            value = null;
            return false;
        }

        public override void Refresh()
        {
            base.Refresh();
            Tree.RefreshNodes();
        }

        private void ShowText()
        {
            if (text != null && !text.Focused) text.Text = FilterString;
        }

        /// <summary>Text that is not criteria is put back to the tree's.</summary>
        private void ReadText()
        {
            try
            {
                if (text.Text != FilterString)
                {
                    FilterString = text.Text;
                    FilterChanged?.Invoke(this, new FilterChangedEventArgs(FilterChangedAction.FilterChangedByCode, null));
                }
            }
            catch (FormatException) { }
            ShowText();
        }
    }
}
