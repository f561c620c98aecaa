// Stands in for the framework's persistent base library: its tracer (warnings go to the .NET
// trace listeners), the attributes that name the property listing a property's values, the
// property holding the type a criteria property is written for, and the image of an enum value,
// and the registry of the parameters criteria values can name ("@Name"), where nothing here
// registers one.
using System;
using System.Collections.Generic;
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
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class CriteriaOptionsAttribute : Attribute {
        public CriteriaOptionsAttribute(string objectTypeMemberName) {
            ObjectTypeMemberName = objectTypeMemberName;
        }
        public string ObjectTypeMemberName { get; }
    }
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Class)]
    public sealed class ImageNameAttribute : Attribute {
        public ImageNameAttribute(string imageName) {
            ImageName = imageName;
        }
        public string ImageName { get; }
    }
    public interface IParameter {
        string Name { get; }
        Type Type { get; }
        object CurrentValue { get; }
    }
    public static class ParametersFactory {
        static readonly Dictionary<string, IParameter> parameters = new Dictionary<string, IParameter>();
        public static ICollection<string> GetRegisteredParameterNames() {
            return parameters.Keys;
        }
        /// <summary>
        /// The parameter registered under the name; null when none is.
        /// </summary>
        public static IParameter CreateParameter(string name) {
            IParameter parameter;
            return parameters.TryGetValue(name, out parameter) ? parameter : null;
        }
    }
}
