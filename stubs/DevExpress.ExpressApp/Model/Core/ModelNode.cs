// Stands in for the application framework's application model nodes: one node object made at run
// time for a model interface and the interfaces modules extend it with (a transparent proxy that
// casts to each of them). A property reads the value set or read from XML (text converted to the
// property's type; a type by its full name; for a node interface, a child node, or the node
// elsewhere in the model whose Id the text gives), else the value its ModelValueCalculator
// attribute reads from a linked node, else what a domain-logic class's Get_Name method computes,
// else its DefaultValue attribute's, else the type's default. A list node holds its items in order
// and finds them by key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace DevExpress.ExpressApp.Model.Core {
    sealed class ModelNode : RealProxy, IRemotingTypeInfo {
        readonly ModelApplicationCreator creator;
        readonly Type[] interfaces;
        readonly ModelNode parent;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public ModelNode(ModelApplicationCreator creator, Type[] interfaces, ModelNode parent) : base(interfaces[0]) {
            this.creator = creator;
            this.interfaces = interfaces;
            this.parent = parent;
            Proxy = GetTransparentProxy();
        }
        public object Proxy { get; }
        public ModelApplicationCreator Creator {
            get { return creator; }
        }
        public List<ModelNode> Items { get; } = new List<ModelNode>();
        public IEnumerable<Type> AllInterfaces {
            get { return interfaces.Concat(interfaces.SelectMany(type => type.GetInterfaces())).Distinct(); }
        }
        /// <summary>
        /// The type of the items of a list node; null for another node.
        /// </summary>
        public Type ItemType {
            get {
                Type list = AllInterfaces.FirstOrDefault(type => type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IModelList<>));
                return list == null ? null : list.GetGenericArguments()[0];
            }
        }
        public IEnumerable<ModelNode> Children {
            get { return values.Values.OfType<ModelNode>().Concat(Items); }
        }
        public bool Is(Type type) {
            return interfaces.Any(type.IsAssignableFrom);
        }
        public void SetValue(string name, object value) {
            values[name] = value;
        }
        public PropertyInfo FindProperty(string name) {
            return AllInterfaces.Select(type => type.GetProperty(name)).FirstOrDefault(property => property != null);
        }
        public ModelNode GetChild(string name, Type type) {
            object value;
            if(!values.TryGetValue(name, out value))
                values.Add(name, value = creator.CreateNode(type, this));
            return (ModelNode)value;
        }
        public ModelNode AddItem(Type type) {
            ModelNode item = creator.CreateNode(type, this);
            Items.Add(item);
            return item;
        }
        public string GetText(string name) {
            object value;
            return values.TryGetValue(name, out value) ? Convert.ToString(value) : null;
        }
        object GetValue(string name, Type type) {
            object value;
            if(values.TryGetValue(name, out value)) {
                if(value is ModelNode)
                    return ((ModelNode)value).Proxy;
                if(value is string && type != typeof(string)) {
                    if(ModelApplicationCreator.IsNodeInterface(type))
                        return creator.FindNode(type, (string)value);
                    values[name] = value = type == typeof(Type) ? XafTypesInfo.FindType((string)value)
                        : TypeDescriptor.GetConverter(type).ConvertFromInvariantString((string)value);
                }
                return value;
            }
            PropertyInfo property = FindProperty(name);
            ModelValueCalculatorAttribute calculator = (ModelValueCalculatorAttribute)Attribute.GetCustomAttribute(property, typeof(ModelValueCalculatorAttribute));
            object linkedNode = calculator == null ? null : FindProperty(calculator.LinkedNodeProperty).GetValue(Proxy);
            if(linkedNode != null)
                return ((ModelNode)RemotingServices.GetRealProxy(linkedNode)).FindProperty(calculator.PropertyName).GetValue(linkedNode);
            MethodInfo logic = creator.FindDomainLogic(name, this);
            if(logic != null)
                return logic.Invoke(null, new[] { Proxy });
            DefaultValueAttribute defaultValue = (DefaultValueAttribute)Attribute.GetCustomAttribute(property, typeof(DefaultValueAttribute));
            if(defaultValue != null)
                return defaultValue.Value;
            if(ModelApplicationCreator.IsNodeInterface(type))
                return GetChild(name, type).Proxy;
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
        public ModelNode FindItem(string key) {
            return Items.FirstOrDefault(item => item.GetText(creator.KeyPropertyName(item)) == key);
        }
        public override IMessage Invoke(IMessage message) {
            IMethodCallMessage call = (IMethodCallMessage)message;
            MethodInfo method = (MethodInfo)call.MethodBase;
            object result = null;
            try {
                if(method.Name == "get_Parent")
                    result = parent == null ? null : parent.Proxy;
                else if(method.Name == "get_Item")
                    result = FindItem((string)call.Args[0])?.Proxy;
                else if(method.Name == "GetEnumerator")
                    result = GetEnumerator(method.ReturnType);
                else if(method.Name == "Equals")
                    result = ReferenceEquals(Proxy, call.Args[0]);
                else if(method.Name == "GetHashCode")
                    result = RuntimeHelpers.GetHashCode(this);
                else if(method.Name == "ToString")
                    result = interfaces[0].Name + " " + GetText(creator.KeyPropertyName(this));
                else if(method.Name.StartsWith("get_"))
                    result = GetValue(method.Name.Substring(4), method.ReturnType);
                else if(method.Name.StartsWith("set_"))
                    SetValue(method.Name.Substring(4), call.Args[0]);
                else
                    throw new NotSupportedException(method.Name + " is not a member the model's nodes answer.");
            }
            catch(Exception exception) {
                return new ReturnMessage(exception is TargetInvocationException ? exception.InnerException : exception, call);
            }
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
        object GetEnumerator(Type enumeratorType) {
            IEnumerable items = Items.Select(item => item.Proxy).ToList();
            if(enumeratorType.IsGenericType)
                items = (IEnumerable)typeof(Enumerable).GetMethod("Cast").MakeGenericMethod(enumeratorType.GetGenericArguments()[0]).Invoke(null, new object[] { items });
            return items.GetEnumerator();
        }
        string IRemotingTypeInfo.TypeName { get; set; }
        bool IRemotingTypeInfo.CanCastTo(Type type, object o) {
            return Is(type);
        }
    }
}
