/*
 * Holds a file version string as an internal compile-time constant.
 */
namespace DevExpress.ExpressApp.Utils {
	class Consts {
		public const string FileVersion = "10.2.5.0";
	}
}
