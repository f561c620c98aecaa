// Stands in for the application framework's model attributes (a node's XML name, its key, a value
// calculated from another node) and its list of model interface extensions (the interfaces a
// module adds to the nodes of another interface).
using System;
using System.Collections.Generic;

namespace DevExpress.ExpressApp.Model {
    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ModelPersistentNameAttribute : Attribute {
        public ModelPersistentNameAttribute(string name) {
            Name = name;
        }
        public string Name { get; }
    }
    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class KeyPropertyAttribute : Attribute {
        public KeyPropertyAttribute(string propertyName) {
            PropertyName = propertyName;
        }
        public string PropertyName { get; }
    }
    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class DisplayPropertyAttribute : Attribute {
        public DisplayPropertyAttribute(string propertyName) {
            PropertyName = propertyName;
        }
        public string PropertyName { get; }
    }
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RequiredAttribute : Attribute {
    }
    /// <summary>
    /// A property that is not set takes its value from the property of that name of the node that
    /// another of its node's properties (linkedNodeProperty) leads to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ModelValueCalculatorAttribute : Attribute {
        public ModelValueCalculatorAttribute(string linkedNodeProperty, string propertyName) {
            LinkedNodeProperty = linkedNodeProperty;
            PropertyName = propertyName;
        }
        public string LinkedNodeProperty { get; }
        public string PropertyName { get; }
    }
    public sealed class ModelInterfaceExtenders {
        internal Dictionary<Type, List<Type>> Extenders { get; } = new Dictionary<Type, List<Type>>();
        public void Add<NodeT, ExtenderT>() {
            List<Type> extenders;
            if(!Extenders.TryGetValue(typeof(NodeT), out extenders))
                Extenders.Add(typeof(NodeT), extenders = new List<Type>());
            extenders.Add(typeof(ExtenderT));
        }
    }
}
