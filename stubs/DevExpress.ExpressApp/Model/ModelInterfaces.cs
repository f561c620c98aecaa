// Stands in for the application framework's application model interfaces: the application with
// its options, business classes and views, list views with columns, detail views with items and
// layout, and the property editor each member and view item is shown by.
// Nodes for them are made at run time (see Core/ModelNode.cs); an element of the model's XML is
// named after its interface without "IModel", or as its ModelPersistentName attribute says.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;

namespace DevExpress.ExpressApp.Model {
    public interface IModelNode {
        IModelNode Parent { get; }
    }
    /// <summary>
    /// A node that holds a list of nodes, found by their key (Id, or the KeyProperty attribute's).
    /// </summary>
    public interface IModelList<T> : IEnumerable<T> where T : IModelNode {
        T this[string key] { get; }
    }
    public interface IModelApplication : IModelNode {
        IModelOptions Options { get; }
        IModelBOModel BOModel { get; }
        IModelViews Views { get; }
    }
    /// <summary>
    /// The application's options; the platforms' modules extend it with theirs.
    /// </summary>
    public interface IModelOptions : IModelNode {
    }
    public interface IModelBOModel : IModelNode, IModelList<IModelClass> {
    }
    public interface IModelClass : IModelNode {
        string Id { get; }
        ITypeInfo TypeInfo { get; }
        IModelClassMembers AllMembers { get; }
    }
    public interface IModelClassMembers : IModelNode, IModelList<IModelMember> {
    }
    public interface IModelMember : IModelNode {
        string Id { get; }
        Type Type { get; }
        /// <summary>
        /// Given in XML by the editor's full type name; else an editor registered for the member's
        /// type, a default editor first.
        /// </summary>
        Type PropertyEditorType { get; }
    }
    public interface IModelViews : IModelNode, IModelList<IModelView> {
    }
    public interface IModelView : IModelNode {
        string Id { get; }
    }
    public interface IModelObjectView : IModelView {
        /// <summary>
        /// Given in XML by the class's full name.
        /// </summary>
        IModelClass ModelClass { get; }
    }
    public interface IModelListView : IModelObjectView {
        IModelColumns Columns { get; }
    }
    public interface IModelColumns : IModelNode, IModelList<IModelColumn> {
    }
    public interface IModelViewItem : IModelNode {
        string Id { get; }
    }
    public interface IModelMemberViewItem : IModelViewItem {
        string PropertyName { get; }
        /// <summary>
        /// The member of the view's class that PropertyName names.
        /// </summary>
        IModelMember ModelMember { get; }
        /// <summary>
        /// Given in XML by the editor's full type name; else its member's.
        /// </summary>
        Type PropertyEditorType { get; }
        bool ImmediatePostData { get; }
    }
    public interface IModelPropertyEditor : IModelMemberViewItem {
    }
    public interface IModelDetailView : IModelObjectView {
        IModelViewItems Items { get; }
        IModelViewLayout Layout { get; }
    }
    public interface IModelViewItems : IModelNode, IModelList<IModelViewItem> {
    }
    public interface IModelViewLayout : IModelNode, IModelList<IModelViewLayoutElement> {
    }
    public interface IModelViewLayoutElement : IModelNode {
        string Id { get; }
    }
    public interface IModelLayoutGroup : IModelViewLayoutElement, IModelList<IModelViewLayoutElement> {
    }
    /// <summary>
    /// Its groups are its tab pages.
    /// </summary>
    public interface IModelTabbedGroup : IModelViewLayoutElement, IModelList<IModelLayoutGroup> {
    }
    /// <summary>
    /// Its Id is the Id of the view item it places.
    /// </summary>
    public interface IModelLayoutViewItem : IModelViewLayoutElement {
    }
    /// <summary>
    /// The kinds of layout elements (an item, one with a caption and its options, one whose control
    /// can be aligned) that the platforms' layout nodes are made of.
    /// </summary>
    public interface IModelLayoutItemBase : IModelViewLayoutElement {
    }
    public interface IModelLayoutElementWithCaption : IModelViewLayoutElement {
    }
    public interface IModelLayoutElementWithCaptionOptions : IModelNode {
    }
    public interface ISupportControlAlignment {
    }
    [DomainLogic(typeof(IModelMemberViewItem))]
    public static class ModelMemberViewItemLogic {
        public static IModelMember Get_ModelMember(IModelMemberViewItem item) {
            IModelNode node = item;
            while(node != null && !(node is IModelObjectView))
                node = node.Parent;
            IModelClass modelClass = node == null ? null : ((IModelObjectView)node).ModelClass;
            return modelClass == null ? null : modelClass.AllMembers[item.PropertyName];
        }
        public static Type Get_PropertyEditorType(IModelMemberViewItem item) {
            return item.ModelMember == null ? null : item.ModelMember.PropertyEditorType;
        }
    }
    [DomainLogic(typeof(IModelMember))]
    public static class ModelMemberLogic {
        public static Type Get_PropertyEditorType(IModelMember member) {
            return Core.ModelApplicationCreator.Of(member).EditorTypes(member.Type, typeof(object)).FirstOrDefault();
        }
    }
}
namespace DevExpress.ExpressApp.Editors {
    using DevExpress.ExpressApp.Model;
    /// <summary>
    /// A list view's column, in the editors' namespace (which the parts import beside the model's).
    /// </summary>
    public interface IModelColumn : IModelMemberViewItem {
    }
}
