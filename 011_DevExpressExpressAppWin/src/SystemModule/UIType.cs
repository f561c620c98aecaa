namespace DevExpress.ExpressApp.Win.SystemModule {
    /// <summary>
    /// How the Windows Forms application shows its views: one window, a window per view, or MDI.
    /// </summary>
    public enum UIType {
        SingleWindowSDI, MultipleWindowSDI, StandardMDI, TabbedMDI
    }
}
