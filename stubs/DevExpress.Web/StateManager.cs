// Stand-in for the web library's state-managed object base: named properties kept in a
// System.Web.UI.StateBag, and view state that takes in the objects GetStateManagedObjects names.
using System.Web.UI;

namespace DevExpress.Web.ASPxClasses {
	public abstract class StateManager : IStateManager {
		readonly StateBag viewState = new StateBag();
		bool isTrackingViewState;

		protected bool IsTrackingViewState { get { return isTrackingViewState; } }

		protected bool GetBoolProperty(string name, bool defaultValue) { return (bool)GetObjectProperty(name, defaultValue); }
		protected int GetIntProperty(string name, int defaultValue) { return (int)GetObjectProperty(name, defaultValue); }
		protected string GetStringProperty(string name, string defaultValue) { return (string)GetObjectProperty(name, defaultValue); }
		protected object GetEnumProperty(string name, object defaultValue) { return GetObjectProperty(name, defaultValue); }
		protected void SetBoolProperty(string name, bool defaultValue, bool value) { SetObjectProperty(name, defaultValue, value); }
		protected void SetIntProperty(string name, int defaultValue, int value) { SetObjectProperty(name, defaultValue, value); }
		protected void SetStringProperty(string name, string defaultValue, string value) { SetObjectProperty(name, defaultValue, value); }
		protected void SetEnumProperty(string name, object defaultValue, object value) { SetObjectProperty(name, defaultValue, value); }

		object GetObjectProperty(string name, object defaultValue) {
			object value = viewState[name];
			return value != null ? value : defaultValue;
		}
		// A default set before tracking is dropped; once tracking, it is kept so that it is saved.
		void SetObjectProperty(string name, object defaultValue, object value) {
			if(Equals(value, defaultValue) && !isTrackingViewState)
				viewState.Remove(name);
			else
				viewState[name] = value;
		}

		protected virtual IStateManager[] GetStateManagedObjects() {
			return new IStateManager[0];
		}
		// Marks everything as changed, so the next save holds the whole state.
		internal void SetDirty() {
			viewState.SetDirty(true);
			foreach(IStateManager item in GetStateManagedObjects()) {
				if(item is StateManager) ((StateManager)item).SetDirty();
				if(item is Collection) ((Collection)item).SetDirty();
			}
		}

		bool IStateManager.IsTrackingViewState { get { return isTrackingViewState; } }
		void IStateManager.TrackViewState() {
			isTrackingViewState = true;
			((IStateManager)viewState).TrackViewState();
			foreach(IStateManager item in GetStateManagedObjects())
				item.TrackViewState();
		}
		object IStateManager.SaveViewState() {
			IStateManager[] items = GetStateManagedObjects();
			object[] state = new object[items.Length + 1];
			state[0] = ((IStateManager)viewState).SaveViewState();
			bool empty = state[0] == null;
			for(int i = 0; i < items.Length; i++) {
				state[i + 1] = items[i].SaveViewState();
				empty &= state[i + 1] == null;
			}
			return empty ? null : state;
		}
		void IStateManager.LoadViewState(object savedState) {
			object[] state = savedState as object[];
			if(state == null) return;
			((IStateManager)viewState).LoadViewState(state[0]);
			IStateManager[] items = GetStateManagedObjects();
			for(int i = 0; i < items.Length && i + 1 < state.Length; i++)
				if(state[i + 1] != null) items[i].LoadViewState(state[i + 1]);
		}
	}
}
