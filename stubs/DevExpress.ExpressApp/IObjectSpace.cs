// Stands in for the application framework's object space: the objects an application works with,
// found by their key (the property marked Key), and whether any of them was modified. The
// stand-in holds the objects it is given in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DevExpress.ExpressApp.DC;

namespace DevExpress.ExpressApp {
    public interface IObjectSpace {
        bool IsModified { get; }
        void SetModified(object obj);
        /// <summary>
        /// The object's key; null for a value that is not an object with a key.
        /// </summary>
        object GetKeyValue(object obj);
        /// <summary>
        /// The object of the type (or derived from it) whose key is the one given, or its text; null
        /// when there is none.
        /// </summary>
        object GetObjectByKey(Type objectType, object key);
    }
    public class CollectionObjectSpace : IObjectSpace {
        public CollectionObjectSpace(IEnumerable<object> objects) {
            Objects = new List<object>(objects);
        }
        public IList<object> Objects { get; }
        public IList<object> ModifiedObjects { get; } = new List<object>();
        public bool IsModified {
            get { return ModifiedObjects.Count > 0; }
        }
        public void SetModified(object obj) {
            if(!ModifiedObjects.Contains(obj))
                ModifiedObjects.Add(obj);
        }
        public object GetKeyValue(object obj) {
            IMemberInfo key = obj == null ? null : XafTypesInfo.Instance.FindTypeInfo(obj.GetType()).KeyMember;
            return key == null ? null : key.GetValue(obj);
        }
        public object GetObjectByKey(Type objectType, object key) {
            IMemberInfo keyMember = XafTypesInfo.Instance.FindTypeInfo(objectType).KeyMember;
            if(keyMember == null)
                return null;
            object value = Convert.ChangeType(key, keyMember.MemberType, CultureInfo.InvariantCulture);
            return Objects.FirstOrDefault(obj => objectType.IsInstanceOfType(obj) && Equals(GetKeyValue(obj), value));
        }
    }
}
