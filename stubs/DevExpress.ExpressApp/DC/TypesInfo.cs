// Stands in for the application framework's types info: what the framework knows of a type
// (its public properties, its default and its key property) and of each member (its type,
// attributes, whether it is a list, aggregated or visible, and its value in an object), read by
// reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp.DC;

namespace DevExpress.ExpressApp.DC {
    public interface ITypeInfo {
        Type Type { get; }
        IEnumerable<IMemberInfo> Members { get; }
        /// <summary>
        /// The member the type's DefaultProperty attribute names; null when it has none.
        /// </summary>
        IMemberInfo DefaultMember { get; }
        /// <summary>
        /// The member of that name; null when the type has none.
        /// </summary>
        IMemberInfo FindMember(string name);
        /// <summary>
        /// The member marked Key; null when none is.
        /// </summary>
        IMemberInfo KeyMember { get; }
    }
    public interface IMemberInfo {
        string Name { get; }
        Type MemberType { get; }
        /// <summary>
        /// The type that declares or inherits the member.
        /// </summary>
        ITypeInfo Owner { get; }
        ITypeInfo MemberTypeInfo { get; }
        /// <summary>
        /// A list of objects (text is not).
        /// </summary>
        bool IsList { get; }
        /// <summary>
        /// Marked Aggregated: the objects it refers to belong to its owner.
        /// </summary>
        bool IsAggregated { get; }
        /// <summary>
        /// Not marked Browsable(false).
        /// </summary>
        bool IsVisible { get; }
        object GetValue(object obj);
        void SetValue(object obj, object value);
        /// <summary>
        /// The member's attribute of that type; null when it has none.
        /// </summary>
        T FindAttribute<T>() where T : Attribute;
    }
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class AggregatedAttribute : Attribute {
    }
    public interface ITypesInfo {
        ITypeInfo FindTypeInfo(Type type);
    }
    /// <summary>
    /// Marks a class whose static Get_Name(node) methods compute the Name property of the model
    /// nodes of the given interface.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DomainLogicAttribute : Attribute {
        public DomainLogicAttribute(Type interfaceType) {
            InterfaceType = interfaceType;
        }
        public Type InterfaceType { get; }
    }
    class TypesInfo : ITypesInfo {
        readonly Dictionary<Type, ITypeInfo> types = new Dictionary<Type, ITypeInfo>();

        public ITypeInfo FindTypeInfo(Type type) {
            lock(types) {
                ITypeInfo result;
                if(!types.TryGetValue(type, out result))
                    types.Add(type, result = new TypeInfo(type));
                return result;
            }
        }
        class TypeInfo : ITypeInfo {
            public TypeInfo(Type type) {
                Type = type;
                Members = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(property => property.GetIndexParameters().Length == 0)
                    .Select(property => (IMemberInfo)new MemberInfo(this, property)).ToList();
                DefaultPropertyAttribute defaultProperty = (DefaultPropertyAttribute)Attribute.GetCustomAttribute(type, typeof(DefaultPropertyAttribute));
                if(defaultProperty != null)
                    DefaultMember = Members.FirstOrDefault(member => member.Name == defaultProperty.Name);
            }
            public Type Type { get; }
            public IEnumerable<IMemberInfo> Members { get; }
            public IMemberInfo DefaultMember { get; }
            public IMemberInfo FindMember(string name) {
                return Members.FirstOrDefault(member => member.Name == name);
            }
            public IMemberInfo KeyMember {
                get { return Members.FirstOrDefault(member => member.FindAttribute<KeyAttribute>() != null); }
            }
        }
        class MemberInfo : IMemberInfo {
            readonly PropertyInfo property;
            public MemberInfo(ITypeInfo owner, PropertyInfo property) {
                Owner = owner;
                this.property = property;
            }
            public string Name {
                get { return property.Name; }
            }
            public Type MemberType {
                get { return property.PropertyType; }
            }
            public ITypeInfo Owner { get; }
            public ITypeInfo MemberTypeInfo {
                get { return XafTypesInfo.Instance.FindTypeInfo(MemberType); }
            }
            public bool IsList {
                get { return MemberType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(MemberType); }
            }
            public bool IsAggregated {
                get { return Attribute.IsDefined(property, typeof(AggregatedAttribute)); }
            }
            public bool IsVisible {
                get { return (FindAttribute<BrowsableAttribute>() ?? BrowsableAttribute.Yes).Browsable; }
            }
            public T FindAttribute<T>() where T : Attribute {
                return (T)Attribute.GetCustomAttribute(property, typeof(T));
            }
            public object GetValue(object obj) {
                return property.GetValue(obj);
            }
            public void SetValue(object obj, object value) {
                property.SetValue(obj, value);
            }
        }
    }
}
namespace DevExpress.ExpressApp {
    public static class XafTypesInfo {
        public static ITypesInfo Instance { get; } = new TypesInfo();
        /// <summary>
        /// The type of that full name, in the assemblies loaded; null when none has it.
        /// </summary>
        internal static Type FindType(string fullName) {
            return Type.GetType(fullName) ?? AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(fullName)).FirstOrDefault(type => type != null);
        }
    }
}
