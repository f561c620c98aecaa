/*
 * Holds a compile-time file version string in an internal class, so it is visible only inside this
 * assembly.
 */
namespace DevExpress.ExpressApp.Utils {
    class Consts {
        public const string FileVersion = "10.2.5.0";
    }
}
