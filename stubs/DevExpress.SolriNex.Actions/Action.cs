// Stand-in for the IDE host's action component (an editor command with its toolbar button), which
// the designer left on FrmParadaLista. Outside that host it has no command to run: it keeps what
// the designer sets on it.
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.SolriNex.Menus
{
    /// <summary>The host's menu or toolbar the action is placed on.</summary>
    public enum VsCommonBar
    {
        None
    }
}

namespace DevExpress.SolriNex.Core
{
    public class Action : Component, ISupportInitialize
    {
        public Action(IContainer container)
        {
            container.Add(this);
        }

        public Menus.VsCommonBar CommonMenu { get; set; }
        public Bitmap Image { get; set; }
        public Color ImageBackColor { get; set; }
        public ActionToolbarItem ToolbarItem { get; } = new ActionToolbarItem();

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>The action's toolbar button.</summary>
    public class ActionToolbarItem
    {
        public bool ButtonIsPressed { get; set; }
        public string Caption { get; set; }
        public Image Image { get; set; }
    }
}
