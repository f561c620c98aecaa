// Stand-in for the web library's helpers: merging the lists of state-managed objects and the
// argument checks of the settings' setters.
using System;
using System.Web.UI;

namespace DevExpress.Web.ASPxClasses.Internal {
	public static class ViewStateUtils {
		public static IStateManager[] GetMergedStateManagedObjects(IStateManager[] objects, params IStateManager[] addedObjects) {
			IStateManager[] result = new IStateManager[objects.Length + addedObjects.Length];
			objects.CopyTo(result, 0);
			addedObjects.CopyTo(result, objects.Length);
			return result;
		}
	}

	public static class CommonUtils {
		public static void CheckNegativeValue(int value, string name) {
			if(value < 0) throw new ArgumentOutOfRangeException(name, value, "The value can't be negative.");
		}
		public static void CheckNegativeOrZeroValue(int value, string name) {
			if(value <= 0) throw new ArgumentOutOfRangeException(name, value, "The value must be greater than zero.");
		}
	}
}
