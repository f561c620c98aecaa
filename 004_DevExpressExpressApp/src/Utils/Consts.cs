/*
 * Holds the file version as a const, so referencing code compiles its value in.
 */
namespace DevExpress.ExpressApp.Utils {
    class Consts {
        public const string FileVersion = "10.2.5.0";

    }
}
