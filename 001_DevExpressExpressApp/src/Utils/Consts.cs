/*
 * Holds the assembly file version as a compile-time constant string.
 */
namespace DevExpress.ExpressApp.Utils {
	using System.Resources;
	using System.Windows.Forms;
	using System.ComponentModel.Design;

	internal class Consts {
		public const string FileVersion = "10.2.5.0";
	}
}
