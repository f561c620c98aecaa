// Stands in for the application framework's choice of the window a new view opens in.
namespace DevExpress.ExpressApp {
    public enum NewWindowTarget { Default, Separate }
}
