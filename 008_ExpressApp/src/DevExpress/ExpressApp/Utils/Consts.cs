/*
 * Holds the version string used as both assembly and file version.
 */
namespace DevExpress.ExpressApp.Utils {
    internal class Consts {
        public const string FileVersion = "10.2.5.0";
    }
}
