// Stand-in for the DevExpress WinForms controls, built on System.Windows.Forms: the dock manager,
// the tabbed MDI manager and the layout control's alignment and size options, as the framework's
// model options name them; the options are kept, nothing here docks or lays out by them. Also the
// namespaces of the error provider and the vertical grid, which hold nothing used here.
using System.ComponentModel;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class DockManager : Component { }
}

namespace DevExpress.XtraTabbedMdi
{
    public class XtraTabbedMdiManager : Component { }
}

namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }
    public enum TextAlignModeGroup { UseParentOptions, AlignLocal, AlignWithChildren }
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    internal class NamespaceMarker { }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    internal class NamespaceMarker { }
}
