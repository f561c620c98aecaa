/*
 * Holds the file version string as a compile-time constant.
 */
namespace DevExpress.ExpressApp.Utils {
    class Consts {
        public const string FileVersion = "10.2.5.0";
    }
}
