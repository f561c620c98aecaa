// Stands in for the framework's attribute that names the toolbox tab a component is shown on.
using System;

namespace DevExpress.Utils {
    [AttributeUsage(AttributeTargets.Class)]
    public class ToolboxTabNameAttribute : Attribute {
        public ToolboxTabNameAttribute(string tabName) {
            TabName = tabName;
        }
        public string TabName { get; }
    }
}
