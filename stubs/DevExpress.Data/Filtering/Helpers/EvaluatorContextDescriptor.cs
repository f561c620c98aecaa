// Stands in for the data library's evaluator context: how the evaluator reads a property (a
// path such as "Customer.Name") of the object it is given.
using System;
using System.ComponentModel;

namespace DevExpress.Data.Filtering.Helpers {
    public abstract class EvaluatorContextDescriptor {
        public abstract object GetPropertyValue(object source, string propertyPath);
    }
    /// <summary>
    /// Reads the properties of objects of the given type, and of the objects they lead to, through
    /// their type descriptors; a null on the way gives null.
    /// </summary>
    public class EvaluatorContextDescriptorDefault : EvaluatorContextDescriptor {
        readonly Type objectType;

        public EvaluatorContextDescriptorDefault(Type objectType) {
            this.objectType = objectType;
        }
        public override object GetPropertyValue(object source, string propertyPath) {
            Type type = objectType;
            foreach(string name in propertyPath.Split('.')) {
                if(source == null)
                    return null;
                PropertyDescriptor property = TypeDescriptor.GetProperties(type ?? source.GetType()).Find(name, false);
                if(property == null)
                    throw new ArgumentException(string.Format("'{0}' has no property '{1}'.", (type ?? source.GetType()).FullName, name));
                source = property.GetValue(source);
                type = null;
            }
            return source;
        }
    }
}
