/*
 * Holds the assembly's file version as a constant string.
 */
namespace DevExpress.ExpressApp.Utils {
    class Consts {
        public const string FileVersion = "10.2.5.0";
    }
}
