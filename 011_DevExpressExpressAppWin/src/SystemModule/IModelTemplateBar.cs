/*
 * Describes one customized bar, persisted as Bar. It holds a list of bar items plus its dock
 * style, row, column and offset, and it docks at the top by default.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
using DevExpress.XtraBars;
using System.ComponentModel;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [ModelPersistentName("Bar")]
    public interface IModelTemplateBar : IModelTemplateBarItemBase, IModelTemplateCustomization, IModelList<IModelTemplateBarItem> {
        /// <summary>
        /// Offset, DockRow and DockCol all default to -1.
        /// </summary>
        [DefaultValue(-1)]
        int Offset { get; set; }
        [DefaultValue(BarDockStyle.Top)]
        BarDockStyle DockStyle { get; set; }
        [DefaultValue(-1)]
        int DockRow { get; set; }
        [DefaultValue(-1)]
        int DockCol { get; set; }
    }
}
