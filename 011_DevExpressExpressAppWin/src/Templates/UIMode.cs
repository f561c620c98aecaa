/*
 * Two window modes, Sdi and Mdi; ISupportMdiContainer.UIMode holds the current one.
 */
namespace DevExpress.ExpressApp.Win.Templates {
    public enum UIMode {
        Sdi,
        Mdi
    }
}
