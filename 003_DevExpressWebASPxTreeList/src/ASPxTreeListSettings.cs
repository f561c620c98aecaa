/*
 * Settings objects for a tree list control, each grouping related options (behavior, pager,
 * selection, cookies, loading panel, editing). Every property reads and writes a keyed store
 * inherited from a base class through typed Get/Set*Property calls that take a key string and a
 * default. Many setters first compare the new value with the current one and return early, then
 * store it and notify the owner, through LayoutChanged or, in the pager, Changed. Other setters
 * store the value without notifying anyone. A few setters validate or adjust input before storing:
 * PageSize, Delay and EditFormColumnCount.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Data.Async;
using DevExpress.Web.Internal;
using DevExpress.Web.Data;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxClasses.Internal;
using DevExpress.Web.ASPxEditors;

namespace DevExpress.Web.ASPxTreeList
{
    using DevExpress.Web.ASPxClasses.Caching;
    using DevExpress.Web.ASPxTreeList.Rendering;
    using DevExpress.Data.Filtering;
    using DevExpress.Utils;
    #region TreeListSettingsBehavior
    /// <summary>
    /// Behavior options of the tree list. AutoExpandAllNodes, AllowSort, AllowFocusedNode,
    /// AllowDragDrop and FocusNodeOnLoad call LayoutChanged when their value really changes.
    /// DisablePartialUpdate, the two Process*OnServer flags, ExpandCollapseAction and
    /// FocusNodeOnExpandButtonClick only store their value.
    /// </summary>
    public class TreeListSettingsBehavior : TreeListSettingsBase
    {
        /// <summary>
        /// Internal, so only code in this assembly creates it; the tree list passed here goes to
        /// the base class, which owns the property store and the LayoutChanged notification.
        /// </summary>
        internal TreeListSettingsBehavior(ASPxTreeList treeList)
            : base(treeList)
        {

        }
        #region Options


        [
        Description("Gets or sets whether all nodes displayed within the ASPxGridView are automatically expanded."),
        DefaultValue(false),
        NotifyParentProperty(true)
        ]
        public bool AutoExpandAllNodes
        {
            // The key string and the default must be the same in the getter and the setter, and
            // the default should match the DefaultValue attribute; otherwise reads, writes and
            // designer serialization would disagree.
            get { return GetBoolProperty("AutoExpandAllNodes", false); }
            set
            {
                // Returning here when nothing changes avoids a needless LayoutChanged. For
                // example, assigning false on a new instance reads the default false and returns
                // without storing anything.
                if (value == AutoExpandAllNodes) return;
                SetBoolProperty("AutoExpandAllNodes", false, value);
                LayoutChanged();
            }
        }

        [
        DefaultValue(true),
        Description("Gets or sets whether end-users can sort data."),
        NotifyParentProperty(true)
        ]
        public bool AllowSort
        {
            get { return GetBoolProperty("AllowSort", true); }
            set
            {
                if (value == AllowSort) return;
                SetBoolProperty("AllowSort", true, value);
                LayoutChanged();
            }
        }
        
        [
        DefaultValue(false),
        NotifyParentProperty(true),
        Description("Gets or sets whether the focused node is displayed.")
        ]
        public bool AllowFocusedNode
        {
            get { return GetBoolProperty("AllowFocusedNode", false); }
            set
            {
                if (value == AllowFocusedNode) return;
                SetBoolProperty("AllowFocusedNode", false, value);
                LayoutChanged();
            }
        }

        [
        DefaultValue(false),
        NotifyParentProperty(true),
        Description("Disables the partial update feature.")
        ]
        public bool DisablePartialUpdate {
            // No equality check and no LayoutChanged: each assignment is stored, but the owner is
            // not told, so the change only affects code that reads the property later.
            get { return GetBoolProperty("DisablePartialUpdate", false); }
            set {
                SetBoolProperty("DisablePartialUpdate", false, value);
            }
        }

        [
        DefaultValue(true),
        Description("Gets or sets whether end-users can reorder columns by dragging their headers."),
        NotifyParentProperty(true)
        ]
        public bool AllowDragDrop
        {
            get { return GetBoolProperty("AllowDragDrop", true); }
            set
            {
                if (value == AllowDragDrop) return;
                SetBoolProperty("AllowDragDrop", true, value);
                LayoutChanged();
            }
        }


        [
        DefaultValue(false),
        Description("Gets or sets a value that specifies whether the ASPxClientTreeList.FocusedNodeChanged event should be finally processed on the server side."),
        NotifyParentProperty(true)
        ]
        public bool ProcessFocusedNodeChangedOnServer {
            // Stored without notifying the owner, like the other Process*OnServer flag below.
            get { return GetBoolProperty("ProcessFocusedNodeChangedOnServer", false); }
            set {
                SetBoolProperty("ProcessFocusedNodeChangedOnServer", false, value);
            }
        }

        [
        DefaultValue(false),
        Description("Gets or sets a value that specifies whether the ASPxClientTreeList.SelectionChanged event should be finally processed on the server side."),
        NotifyParentProperty(true)
        ]
        public bool ProcessSelectionChangedOnServer {
            get { return GetBoolProperty("ProcessSelectionChangedOnServer", false); }
            set {
                SetBoolProperty("ProcessSelectionChangedOnServer", false, value);
            }
        }

        #endregion

        [
        Description("Gets or sets how end-users can expand/collapse nodes."),
        DefaultValue(TreeListExpandCollapseAction.Button),
        NotifyParentProperty(true)
        ]
        public TreeListExpandCollapseAction ExpandCollapseAction
        {
            // GetEnumProperty gives back a value that must be cast to the enum type; the default
            // Button matches the DefaultValue attribute.
            get { return (TreeListExpandCollapseAction)GetEnumProperty("ExpandCollapseAction", TreeListExpandCollapseAction.Button); }
            // Unlike most setters in this class, there is no equality check and no layout
            // notification.
            set { SetEnumProperty("ExpandCollapseAction", TreeListExpandCollapseAction.Button, value); }
        }

        [NotifyParentProperty(true), DefaultValue(true)]
        [Description("Gets or sets whether the node is automatically focused after its expand button has been clicked.")]
        public bool FocusNodeOnExpandButtonClick
        {
            get { return GetBoolProperty("FocusNodeOnExpandButtonClick", true); }
            // Stored without a layout notification, unlike FocusNodeOnLoad below.
            set { SetBoolProperty("FocusNodeOnExpandButtonClick", true, value); }
        }

        [NotifyParentProperty(true)]
        [Description("Gets or sets whether the focused node is displayed when the ASPxTreeList is loaded for the first time.")]
        [DefaultValue(true)]
        public bool FocusNodeOnLoad
        {
            get { return GetBoolProperty("FocusNodeOnLoad", true); }
            set
            {
                if (value == FocusNodeOnLoad) return;
                SetBoolProperty("FocusNodeOnLoad", true, value);
                LayoutChanged();
            }
        }
    }

    #endregion

    /// <summary>
    /// Pager options. They build on the shared pager settings, are owned by an IPropertiesOwner
    /// rather than the tree list, and report changes through Changed instead of LayoutChanged.
    /// </summary>
    public class TreeListSettingsPager : ASPxPager.PagerSettingsEx
    {
        internal TreeListSettingsPager(IPropertiesOwner owner)
            : base(owner)
        {
            // Goes through the overridden Position setter, which returns early if the base already
            // reports Bottom. Bottom matches the DefaultValue attribute on Position.
            Position = PagerPosition.Bottom;
        }

        [
        DefaultValue(TreeListPagerMode.ShowAllNodes),
        NotifyParentProperty(true),
        AutoFormatDisable(),
        Description("Gets or sets whether page-mode navigation is enabled.")
        ]
        public TreeListPagerMode Mode
        {
            // Default ShowAllNodes matches the DefaultValue attribute; Changed is raised only when
            // the mode actually differs.
            get { return (TreeListPagerMode)GetEnumProperty("Mode", TreeListPagerMode.ShowAllNodes); }
            set
            {
                if (value == Mode) return;
                SetEnumProperty("Mode", TreeListPagerMode.ShowAllNodes, value);
                Changed();
            }
        }

        [
        Description("Gets or sets whether the Pager is displayed within the ASPxTreeList when there is only one page. "),
        DefaultValue(false),
        NotifyParentProperty(true),
        AutoFormatDisable()
         ]
        public bool AlwaysShowPager
        {
            get { return GetBoolProperty("AlwaysShowPager", false); }
            set
            {
                if (value == AlwaysShowPager) return;
                SetBoolProperty("AlwaysShowPager", false, value);
                Changed();
            }
        }

        /// <summary>
        /// Overridden only to add the DefaultValue and Description attributes and an equality
        /// check; storing and reading are left to the base.
        /// </summary>
        [DefaultValue(PagerPosition.Bottom),
        Description("Gets or sets the pager's position within an ASPxTreeList control.")]
        public override PagerPosition Position
        {
            get
            {
                return base.Position;
            }
            set
            {
                // Skips the base setter when the value is unchanged, so whatever the base does on
                // assignment runs only for real changes.
                if (value == Position) return;
                base.Position = value;
            }
        }

        [
        NotifyParentProperty(true),
        AutoFormatDisable(),
        DefaultValue(10),
        Description("Gets or sets the maximum number of nodes that can be displayed on a page.")
        ]
        public int PageSize
        {
            // Default 10 matches the DefaultValue attribute.
            get { return GetIntProperty("PageSize", 10); }
            set
            {
                if (value == PageSize) return;
                // The validation runs after the equality check, so assigning the current value
                // skips it. Storing and Changed happen only once the check returns. For example,
                // PageSize = 10 on a fresh object returns early, while PageSize = 0 reaches
                // CommonUtils.CheckNegativeOrZeroValue.
                CommonUtils.CheckNegativeOrZeroValue(value, "PageSize");
                SetIntProperty("PageSize", 10, value);
                Changed();
            }
        }
    }

    #region TreeListSettingsSelection
    /// <summary>
    /// Selection options. Each of its three setters stores the value and calls LayoutChanged only
    /// when the value differs from the current one.
    /// </summary>
    public class TreeListSettingsSelection : TreeListSettingsBase
    {
        internal TreeListSettingsSelection(ASPxTreeList treeList)
            : base(treeList)
        {

        }

        [
        NotifyParentProperty(true),
        Description("Gets or sets whether end-users can select nodes."),
        DefaultValue(false)
        ]
        public bool Enabled {
            // Default false, so selection is off until it is set.
            get { return GetBoolProperty("Enabled", false); }
            set
            {
                if (value == Enabled) return;
                SetBoolProperty("Enabled", false, value);
                LayoutChanged();
            }
        }

        [
        Description("Gets or sets whether the Select All selection cell is displayed."),
        DefaultValue(false),
        NotifyParentProperty(true)
        ]
        public bool AllowSelectAll {
            get { return GetBoolProperty("AllowSelectAll", false); }
            set
            {
                if (value == AllowSelectAll) return;
                SetBoolProperty("AllowSelectAll", false, value);
                LayoutChanged();
            }
        }

        [
        DefaultValue(false),
        Description("Gets or sets whether recursive selection is enabled."),
        NotifyParentProperty(true)
        ]
        public bool Recursive
        {
            get { return GetBoolProperty("Recursive", false); }
            set
            {
                if (value == Recursive) return;
                SetBoolProperty("Recursive", false, value);
                LayoutChanged();
            }
        }
    }

    #endregion

    #region TreeListSettingsCookies
    /// <summary>
    /// Cookie options. None of its setters compare values or notify the owner; they only write to
    /// the property store.
    /// </summary>
    public class TreeListSettingsCookies : TreeListSettingsBase
    {
        internal TreeListSettingsCookies(ASPxTreeList treeList)
            : base(treeList)
        {

        }

        [
        NotifyParentProperty(true),
        DefaultValue(false),
        Description("Gets or sets whether cookies are enabled.")
        ]
        public bool Enabled
        {
            get { return GetBoolProperty("Enabled", false); }
            set { SetBoolProperty("Enabled", false, value); }
        }

        [LocalizableAttribute(false),
        DefaultValue(""),
        NotifyParentProperty(true),
        Description("Gets or sets the cookie's name (identifier).")
        ]
        public string CookiesID
        {
            // Empty string is the default for both the getter and the DefaultValue attribute.
            get { return GetStringProperty("CookiesID", ""); }
            set { SetStringProperty("CookiesID", "", value); }
        }

        [NotifyParentProperty(true),
        DefaultValue(false),
        Description("Gets or sets whether a cookie contains information on expanded nodes.")
        ]
        public bool StoreExpandedNodes {
            get { return GetBoolProperty("StoreExpandedNodes", false); }
            set { SetBoolProperty("StoreExpandedNodes", false, value); }
        }
        [
        NotifyParentProperty(true),
        DefaultValue(false),
        Description("Gets or sets whether a cookie contains information on selected nodes.")
        ]
        public bool StoreSelection {
            get { return GetBoolProperty("StoreSelection", false); }
            set { SetBoolProperty("StoreSelection", false, value); }
        }

        [NotifyParentProperty(true),
        DefaultValue(false),
        Description("Gets or sets whether a cookie contains information on sorting applied to the ASPxTreeList.")
        ]
        public bool StoreSorting {
            get { return GetBoolProperty("StoreSorting", false); }
            set { SetBoolProperty("StoreSorting", false, value); }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(false),
        Description("Gets or sets whether a cookie contains information on a columns' visual position. ")
        ]
        public bool StoreColumnsVisibilePosition {
            // The key string must stay identical in the getter and the setter, because it is the
            // only link between them in the store.
            get { return GetBoolProperty("StoreColumnsVisibilePosition", false); }
            set { SetBoolProperty("StoreColumnsVisibilePosition", false, value); }
        }

        [NotifyParentProperty(true),
        DefaultValue(false),
        Description("Gets or sets whether a cookie contains information on the active page.")
        ]
        public bool StorePaging {
            get { return GetBoolProperty("StorePaging", false); }
            set { SetBoolProperty("StorePaging", false, value); }
        }

        [LocalizableAttribute(false),
        DefaultValue(""),
        NotifyParentProperty(true),
        Description("Gets or sets the cookie's version.")
        ]
        public string Version {
            // string.Empty here equals the "" given in the DefaultValue attribute, so the two
            // defaults agree.
            get { return GetStringProperty("Version", string.Empty); }
            set { SetStringProperty("Version", string.Empty, value); }
        }
    }

    #endregion

    #region TreeListSettingsLoadingPanel

    /// <summary>
    /// Loading panel options for the tree list, extending the shared loading panel settings with a
    /// delay and a postback flag.
    /// </summary>
    public class TreeListSettingsLoadingPanel : SettingsLoadingPanel
    {
        /// <summary>
        /// One constant feeds the DefaultValue attribute, the getter and the setter, so the three
        /// defaults cannot drift apart.
        /// </summary>
        internal const int DefaultDelay = 300;

        internal TreeListSettingsLoadingPanel(ASPxTreeList treeList) : base(treeList) { }

        [AutoFormatDisable,
        DefaultValue(DefaultDelay),
        NotifyParentProperty(true),
        Description("Gets or sets the time interval between the time when the ASPxTreeList initiates a callback to the server, and a loading panel is shown.")]
        public int Delay {
            get { return GetIntProperty("Delay", DefaultDelay); }
            set {
                // Negative values go to CommonUtils.CheckNegativeValue before storing; zero is
                // passed on. With no equality check, the check runs on every assignment.
                CommonUtils.CheckNegativeValue(value, "Delay");
                SetIntProperty("Delay", DefaultDelay, value);
            }
        }

        [Description("Gets or sets whether a loading panel is shown on a client postback.")]
        [AutoFormatDisable(), NotifyParentProperty(true), DefaultValue(false)]
        public bool ShowOnPostBacks {
            get { return GetBoolProperty("ShowOnPostBacks", false); }
            set { SetBoolProperty("ShowOnPostBacks", false, value); }
        }

        /// <summary>
        /// Copies settings from another instance. Base settings are copied first; Delay and
        /// ShowOnPostBacks are copied only when the source is also a TreeListSettingsLoadingPanel.
        /// Because it assigns through the property setters, the Delay check also applies to copied
        /// values.
        /// </summary>
        public override void Assign(PropertiesBase source) {
            base.Assign(source);
            TreeListSettingsLoadingPanel sourceProp = source as TreeListSettingsLoadingPanel;
            if(sourceProp != null) {
                Delay = sourceProp.Delay;
                ShowOnPostBacks = sourceProp.ShowOnPostBacks;
            }
        }
    }

    #endregion

    #region TreeListSettingsEditing

    /// <summary>
    /// Editing options: edit form layout, edit mode, node drag-and-drop and delete behavior.
    /// </summary>
    public class TreeListSettingsEditing : TreeListSettingsBase
    {
        internal TreeListSettingsEditing(ASPxTreeList treeList)
            : base(treeList)
        {

        }

        [
        DefaultValue(2),
        Description("Gets or sets the maximum number of columns allowed in the Edit Form."),
        NotifyParentProperty(true)
        ]
        public int EditFormColumnCount
        {
            get { return GetIntProperty("EditFormColumnCount", 2); }
            set
            {
                // Clamps instead of rejecting: 0 or -3 is stored as 1. There is no upper bound, no
                // equality check and no layout notification.
                if (value < 1) value = 1;
                SetIntProperty("EditFormColumnCount", 2, value);
            }
        }

        [
        Description("Gets or sets a value that specifies the ASPxTreeList's editing mode. "),
        DefaultValue(TreeListEditMode.Inline),
        NotifyParentProperty(true)
        ]
        public TreeListEditMode Mode
        {
            get { return (TreeListEditMode)GetEnumProperty("Mode", TreeListEditMode.Inline); }
            set
            {
                if (value == Mode) return;
                // The new mode is stored before the tree list's TreeDataHelper.RefreshFakeNewNode
                // is called. Any read of Mode during that call therefore sees the new value, and
                // LayoutChanged follows after the refresh.
                SetEnumProperty("Mode", TreeListEditMode.Inline, value);
                TreeList.TreeDataHelper.RefreshFakeNewNode();
                LayoutChanged();
            }
        }

        [DefaultValue(false),
        NotifyParentProperty(true),
        Description("Gets or sets whether an end-user can drag nodes and change their position within the ASpxTreeList.")
        ]
        public bool AllowNodeDragDrop
        {
            // Default false, so node drag-and-drop is off until enabled; LayoutChanged fires only
            // on a real change.
            get { return GetBoolProperty("AllowNodeDragDrop", false); }
            set
            {
                if (value == AllowNodeDragDrop) return;
                SetBoolProperty("AllowNodeDragDrop", false, value);
                LayoutChanged();
            }
        }

        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [Description("Gets or sets whether the Confirm Delete window is displayed when deleting a node. ")]
        public bool ConfirmDelete
        {
            get { return GetBoolProperty("ConfirmDelete", true); }
            // Stored without layout notification; default true matches the DefaultValue attribute.
            set { SetBoolProperty("ConfirmDelete", true, value); }
        }
        [NotifyParentProperty(true), DefaultValue(false)]
        [Description("Gets or sets whether parent nodes can be deleted.")]
        public bool AllowRecursiveDelete
        {
            get { return GetBoolProperty("AllowRecursiveDelete", false); }
            // Stored without layout notification; default false matches the DefaultValue
            // attribute.
            set { SetBoolProperty("AllowRecursiveDelete", false, value); }
        }

        /// <summary>
        /// Derived from Mode on every read, never stored. It is true only for PopupEditForm; the
        /// default Inline gives false.
        /// </summary>
        internal bool IsPopupEditForm { get { return Mode == TreeListEditMode.PopupEditForm; } }
    }
    #endregion
}
