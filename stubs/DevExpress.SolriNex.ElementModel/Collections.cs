// A plain stand-in for the parser engine's element model: the collection of elements that the
// engine hands around (named IElementCollection, though it is a class). No parser.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.SolriNex.StructuralParser {
	public class IElementCollection : List<IElement> {
		/// <summary>A shared empty collection.</summary>
		public static readonly IElementCollection Empty = new IElementCollection();
		public IElementCollection() { }
		public IElementCollection(IElement element) { Add(element); }
		public void AddRange(IEnumerable elements) {
			if (elements == null)
				return;
			foreach (object element in elements)
				if (element is IElement)
					Add((IElement)element);
		}
		public IEnumerable<IElement> GetEnumerable() { return this; }
		public Array ToArray(Type elementType) {
			Array result = Array.CreateInstance(elementType, Count);
			for (int i = 0; i < Count; i++)
				result.SetValue(this[i], i);
			return result;
		}
		/// <summary>The element of that full name, or of that name relative to the collection's parent.</summary>
		public IElement FindElementByFullName(string fullName, bool caseSensitive) {
			foreach (IElement element in this)
				if (string.Compare(element.FullName, fullName, !caseSensitive) == 0 || string.Compare(element.Name, fullName, !caseSensitive) == 0)
					return element;
			return null;
		}
	}
}
