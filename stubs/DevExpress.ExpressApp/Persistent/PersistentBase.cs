// Stands in for the framework's persistent base library: its tracer (warnings go to the .NET
// trace listeners) and the attribute that names the property listing a property's values.
using System;
using System.Diagnostics;

namespace DevExpress.Persistent.Base {
    public class Tracing {
        public static Tracing Tracer { get; } = new Tracing();
        public void LogWarning(string text) {
            Trace.TraceWarning(text);
        }
    }
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DataSourcePropertyAttribute : Attribute {
        public DataSourcePropertyAttribute(string dataSourceProperty) {
            DataSourceProperty = dataSourceProperty;
        }
        public string DataSourceProperty { get; }
    }
}
