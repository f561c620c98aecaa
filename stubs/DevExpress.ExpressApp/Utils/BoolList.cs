// Stands in for the framework's list of named reasons: true while every item is true.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.ExpressApp.Utils {
    public class BoolList {
        readonly Dictionary<string, bool> items = new Dictionary<string, bool>();

        public event EventHandler Changed;
        public bool this[string key] {
            set { SetItemValue(key, value); }
        }
        public void SetItemValue(string key, bool value) {
            items[key] = value;
            Changed?.Invoke(this, EventArgs.Empty);
        }
        public static implicit operator bool(BoolList list) {
            return list.items.Values.All(value => value);
        }
    }
}
