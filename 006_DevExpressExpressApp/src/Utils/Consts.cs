/*
 * Holds one internal constant: a file version string.
 */
namespace DevExpress.ExpressApp.Utils {
    internal class Consts {
        public const string FileVersion = "10.2.5.0";
    }
}
