// Stand-in for the web library's collection item and collection: items know their collection,
// hand their settings' changes on to the collection's owner, are copied with Assign and keep
// view state; a collection changed while tracking saves its item types and whole item states.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;

namespace DevExpress.Web.ASPxClasses {
	public abstract class CollectionItem : StateManager, IPropertiesOwner {
		public Collection Collection { get; internal set; }

		public virtual void Assign(CollectionItem source) { }
		void IPropertiesOwner.Changed(PropertiesBase properties) {
			if(Collection != null && Collection.Owner != null)
				Collection.Owner.Changed(properties);
		}
	}

	public class Collection : IStateManager, IEnumerable {
		readonly List<CollectionItem> items = new List<CollectionItem>();
		readonly IPropertiesOwner owner;
		bool isTrackingViewState, isDirty;

		public Collection(IPropertiesOwner owner) {
			this.owner = owner;
		}
		public IPropertiesOwner Owner { get { return owner; } }
		public int Count { get { return items.Count; } }
		public CollectionItem this[int index] { get { return items[index]; } }

		public void Add(CollectionItem item) {
			item.Collection = this;
			items.Add(item);
			if(!isTrackingViewState) return;
			((IStateManager)item).TrackViewState();
			item.SetDirty();
			isDirty = true;
		}
		public void Clear() {
			foreach(CollectionItem item in items)
				item.Collection = null;
			items.Clear();
			isDirty |= isTrackingViewState;
		}
		public virtual void Assign(Collection source) {
			Clear();
			foreach(CollectionItem item in source.items) {
				CollectionItem copy = (CollectionItem)Activator.CreateInstance(item.GetType());
				Add(copy);
				copy.Assign(item);
			}
		}
		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

		internal void SetDirty() {
			isDirty = true;
			foreach(CollectionItem item in items)
				item.SetDirty();
		}
		bool IStateManager.IsTrackingViewState { get { return isTrackingViewState; } }
		void IStateManager.TrackViewState() {
			isTrackingViewState = true;
			foreach(IStateManager item in items)
				item.TrackViewState();
		}
		object IStateManager.SaveViewState() {
			object[] states = new object[items.Count];
			string[] types = isDirty ? new string[items.Count] : null;
			bool empty = !isDirty;
			for(int i = 0; i < items.Count; i++) {
				states[i] = ((IStateManager)items[i]).SaveViewState();
				empty &= states[i] == null;
				if(types != null) types[i] = items[i].GetType().AssemblyQualifiedName;
			}
			return empty ? null : new object[] { types, states };
		}
		void IStateManager.LoadViewState(object savedState) {
			object[] state = savedState as object[];
			if(state == null) return;
			string[] types = (string[])state[0];
			object[] states = (object[])state[1];
			if(types != null) {
				Clear();
				foreach(string type in types)
					Add((CollectionItem)Activator.CreateInstance(Type.GetType(type, true)));
			}
			for(int i = 0; i < states.Length && i < items.Count; i++)
				if(states[i] != null) ((IStateManager)items[i]).LoadViewState(states[i]);
		}
	}
}
