/*
 * Chooses between standard and tabbed MDI; ISupportMdiContainer.MdiMode holds the choice.
 */
namespace DevExpress.ExpressApp.Win.Templates {
    public enum MdiMode {
        Standard, Tabbed
    }
}
