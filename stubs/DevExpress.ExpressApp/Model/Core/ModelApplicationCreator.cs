// Stands in for the application framework's model builder: makes the application model's nodes
// with the interfaces the modules extend them with, fills the business-object model from the
// business classes, reads the application's model differences (XML) into the nodes, finds the
// domain logic that computes properties and the property editors registered for a member's type,
// and makes a list-view column for a class's member from code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Xml;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;

namespace DevExpress.ExpressApp.Model.Core {
    sealed class ModelApplicationCreator {
        readonly Dictionary<Type, List<Type>> extenders;
        readonly List<Type> types;
        readonly List<PropertyEditorDescriptor> editors;
        ModelNode root;

        ModelApplicationCreator(Dictionary<Type, List<Type>> extenders, IEnumerable<Assembly> assemblies, IEnumerable<EditorDescriptor> editorDescriptors) {
            this.extenders = extenders;
            types = assemblies.Distinct().SelectMany(assembly => assembly.GetTypes()).ToList();
            editors = editorDescriptors.OfType<PropertyEditorDescriptor>().ToList();
        }
        public static IModelApplication Create(IEnumerable<ModuleBase> modules, IEnumerable<Assembly> businessClassAssemblies, string differences,
            IEnumerable<EditorDescriptor> editorDescriptors) {
            ModelInterfaceExtenders extenders = new ModelInterfaceExtenders();
            foreach(ModuleBase module in modules)
                module.ExtendModelInterfaces(extenders);
            ModelApplicationCreator creator = new ModelApplicationCreator(extenders.Extenders,
                new[] { typeof(IModelNode).Assembly }.Concat(modules.Select(module => module.GetType().Assembly)), editorDescriptors);
            creator.root = creator.CreateNode(typeof(IModelApplication), null);
            ModelNode boModel = creator.root.GetChild("BOModel", typeof(IModelBOModel));
            foreach(Type type in businessClassAssemblies.Distinct().SelectMany(assembly => assembly.GetExportedTypes()))
                if(type.IsClass && !type.IsGenericTypeDefinition)
                    AddClass(boModel, XafTypesInfo.Instance.FindTypeInfo(type));
            if(!string.IsNullOrEmpty(differences)) {
                XmlDocument document = new XmlDocument();
                document.LoadXml(differences);
                creator.Load(creator.root, document.DocumentElement);
            }
            return (IModelApplication)creator.root.Proxy;
        }
        static void AddClass(ModelNode boModel, ITypeInfo typeInfo) {
            ModelNode modelClass = boModel.AddItem(typeof(IModelClass));
            modelClass.SetValue("Id", typeInfo.Type.FullName);
            modelClass.SetValue("TypeInfo", typeInfo);
            ModelNode members = modelClass.GetChild("AllMembers", typeof(IModelClassMembers));
            foreach(IMemberInfo memberInfo in typeInfo.Members) {
                ModelNode member = members.AddItem(typeof(IModelMember));
                member.SetValue("Id", memberInfo.Name);
                member.SetValue("Type", memberInfo.MemberType);
            }
        }
        /// <summary>
        /// The builder of the model that the node belongs to.
        /// </summary>
        public static ModelApplicationCreator Of(IModelNode node) {
            return ((ModelNode)RemotingServices.GetRealProxy(node)).Creator;
        }
        /// <summary>
        /// The property editors of the given kind (a base class or an interface of theirs) registered
        /// for members of the type (or of its nullable form): default editors before the others,
        /// and among them those registered for the type itself before those for a base type.
        /// </summary>
        public IEnumerable<Type> EditorTypes(Type memberType, Type kind) {
            Type type = Nullable.GetUnderlyingType(memberType) ?? memberType;
            return editors.Where(editor => editor.ElementType.IsAssignableFrom(type) && kind.IsAssignableFrom(editor.EditorType))
                .OrderBy(editor => !editor.IsDefaultEditor).ThenBy(editor => editor.ElementType != type).Select(editor => editor.EditorType);
        }
        /// <summary>
        /// A column for a member of the class, in a list view of that class of its own (outside the
        /// model's views), so that the column finds its member; for a class that the model does
        /// not hold (null), a column with no member.
        /// </summary>
        public IModelColumn CreateColumn(IModelClass modelClass, string propertyName) {
            ModelNode view = CreateNode(typeof(IModelListView), root);
            view.SetValue("Id", propertyName + "_ListView");
            if(modelClass != null)
                view.SetValue("ModelClass", modelClass);
            ModelNode column = view.GetChild("Columns", typeof(IModelColumns)).AddItem(typeof(IModelColumn));
            column.SetValue("Id", propertyName);
            column.SetValue("PropertyName", propertyName);
            return (IModelColumn)column.Proxy;
        }
        public static bool IsNodeInterface(Type type) {
            return type.IsInterface && typeof(IModelNode).IsAssignableFrom(type);
        }
        public ModelNode CreateNode(Type type, ModelNode parent) {
            List<Type> interfaces = new List<Type> { type };
            foreach(Type extended in new[] { type }.Concat(type.GetInterfaces())) {
                List<Type> extenderTypes;
                if(extenders.TryGetValue(extended, out extenderTypes))
                    interfaces.AddRange(extenderTypes);
            }
            return new ModelNode(this, interfaces.Distinct().ToArray(), parent);
        }
        /// <summary>
        /// An attribute sets a value; a child element named after a node property fills that child
        /// node, any other fills the list node's item whose key is the element's Id, or adds one (of
        /// the interface the element names) where none is.
        /// </summary>
        void Load(ModelNode node, XmlElement element) {
            foreach(XmlAttribute attribute in element.Attributes)
                node.SetValue(attribute.Name, attribute.Value);
            foreach(XmlElement child in element.ChildNodes.OfType<XmlElement>()) {
                PropertyInfo property = node.FindProperty(child.Name);
                if(property != null && IsNodeInterface(property.PropertyType))
                    Load(node.GetChild(child.Name, property.PropertyType), child);
                else
                    Load(node.FindItem(child.GetAttribute("Id")) ?? node.AddItem(FindItemInterface(node, child.Name)), child);
            }
        }
        Type FindItemInterface(ModelNode list, string elementName) {
            Type itemType = list.ItemType;
            Type result = itemType == null ? null : new[] { itemType }.Concat(types)
                .FirstOrDefault(type => IsNodeInterface(type) && itemType.IsAssignableFrom(type) && PersistentName(type) == elementName);
            if(result == null)
                throw new InvalidOperationException(string.Format("The model has no '{0}' node under '{1}'.", elementName, list.Proxy));
            return result;
        }
        static string PersistentName(Type type) {
            ModelPersistentNameAttribute attribute = (ModelPersistentNameAttribute)Attribute.GetCustomAttribute(type, typeof(ModelPersistentNameAttribute));
            return attribute != null ? attribute.Name : type.Name.Substring("IModel".Length);
        }
        public string KeyPropertyName(ModelNode node) {
            KeyPropertyAttribute key = node.AllInterfaces
                .Select(type => (KeyPropertyAttribute)Attribute.GetCustomAttribute(type, typeof(KeyPropertyAttribute)))
                .FirstOrDefault(attribute => attribute != null);
            return key != null ? key.PropertyName : "Id";
        }
        public object FindNode(Type type, string id) {
            Stack<ModelNode> nodes = new Stack<ModelNode>(new[] { root });
            while(nodes.Count > 0) {
                ModelNode node = nodes.Pop();
                if(node.Is(type) && node.GetText("Id") == id)
                    return node.Proxy;
                foreach(ModelNode child in node.Children)
                    nodes.Push(child);
            }
            return null;
        }
        public MethodInfo FindDomainLogic(string propertyName, ModelNode node) {
            return types.Where(type => Attribute.IsDefined(type, typeof(DomainLogicAttribute)))
                .Select(type => type.GetMethod("Get_" + propertyName, BindingFlags.Public | BindingFlags.Static))
                .FirstOrDefault(method => method != null && node.Is(method.GetParameters()[0].ParameterType));
        }
    }
}
