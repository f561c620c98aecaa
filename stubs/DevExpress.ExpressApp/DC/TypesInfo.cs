// Stands in for the application framework's types info: what the framework knows of a type
// (its public properties and its default property) and of each member, read by reflection.
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
    }
    public interface IMemberInfo {
        string Name { get; }
        Type MemberType { get; }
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
                    .Select(property => (IMemberInfo)new MemberInfo(property.Name, property.PropertyType)).ToList();
                DefaultPropertyAttribute defaultProperty = (DefaultPropertyAttribute)Attribute.GetCustomAttribute(type, typeof(DefaultPropertyAttribute));
                if(defaultProperty != null)
                    DefaultMember = Members.FirstOrDefault(member => member.Name == defaultProperty.Name);
            }
            public Type Type { get; }
            public IEnumerable<IMemberInfo> Members { get; }
            public IMemberInfo DefaultMember { get; }
        }
        class MemberInfo : IMemberInfo {
            public MemberInfo(string name, Type memberType) {
                Name = name;
                MemberType = memberType;
            }
            public string Name { get; }
            public Type MemberType { get; }
        }
    }
}
namespace DevExpress.ExpressApp {
    public static class XafTypesInfo {
        public static ITypesInfo Instance { get; } = new TypesInfo();
    }
}
