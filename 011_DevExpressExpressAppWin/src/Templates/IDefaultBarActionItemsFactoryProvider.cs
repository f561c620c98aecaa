/*
 * Obsolete provider that builds a DefaultBarActionItemsFactory from a links holder. It is hidden
 * from designers and code completion and is marked obsolete in favor of
 * IBarActionItemsFactoryProvider.
 */
using System.ComponentModel;

using DevExpress.XtraBars;

namespace DevExpress.ExpressApp.Win.Templates {
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Obsolete("Use IBarActionItemsFactoryProvider instead.")]
    public interface IDefaultBarActionItemsFactoryProvider {
        DefaultBarActionItemsFactory CreateDefaultBarActionItemsFactory(BarLinksHolder managerHolder);
    }
}
