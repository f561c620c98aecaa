/*
 * Supplies a bar action items factory built for a given bar manager.
 */
using DevExpress.XtraBars;

namespace DevExpress.ExpressApp.Win.Templates {
    public interface IBarActionItemsFactoryProvider {
        BarActionItemsFactory CreateBarActionItemsFactory(BarManager barManager);
    }
}
