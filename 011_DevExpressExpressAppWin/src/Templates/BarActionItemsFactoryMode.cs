/*
 * Selects between the Default and Menu modes of a bar action items factory.
 */
namespace DevExpress.ExpressApp.Win.Templates {
    public enum BarActionItemsFactoryMode {
        Default, Menu
    }
}
