/*
 * A set of T stored as keys of a Dictionary whose values are all null, so membership, add and
 * remove become key operations, and enumeration yields the keys.
 */
using System.Collections.Generic;


namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication
{
	public class DictionaryBasedHashSet<T> : IEnumerable<T>{

		Dictionary<T, object> _Data;

		public DictionaryBasedHashSet() {
			_Data = new Dictionary<T, object>();
		}
		public DictionaryBasedHashSet(IEnumerable<T> items) :this(){
			// Replaces the empty dictionary made by this(); a duplicate in items throws.
			_Data = ConvertToDictionary(items);
		}

		static Dictionary<T, object> ConvertToDictionary(IEnumerable<T> elements) {
			Dictionary<T, object> result = new Dictionary<T, object>();
			foreach (T item in elements)
				result.Add(item, null);
			return result;
		}

		public void Add(T item) {
			// Adding an item already present throws instead of being ignored.
			_Data.Add(item, null);
		}
		public void Remove(T item) {
			_Data.Remove(item);
		}
		public bool Contains(T item) {
			return _Data.ContainsKey(item);
		}
		public IEnumerator<T> GetEnumerator()
		{
			return _Data.Keys.GetEnumerator();
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
