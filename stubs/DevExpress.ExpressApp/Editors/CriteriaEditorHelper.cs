// Stands in for the application framework's helper of criteria editors: the criteria property is
// written for objects of the type that another property of the same object holds (the one its
// CriteriaOptions attribute names); the helper gives that type, its default column, a model column
// for each of its members (so that editors can be made for them), and the parameters a value of a
// type can take.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.Editors {
    public interface IFilterColumnCollectionHelper {
        XafApplication Application { get; }
        IObjectSpace ObjectSpace { get; }
        /// <summary>
        /// The type the criteria are written for; null while it is not known.
        /// </summary>
        ITypeInfo FilteredTypeInfo { get; }
        string GetDefaultColumnFieldName();
        /// <summary>
        /// A model column for a member of the filtered type (or of a type it leads to); null
        /// without an application model.
        /// </summary>
        IModelColumn CreateColumnInfoNode(IMemberInfo memberInfo);
    }
    public class CriteriaEditorHelper : IFilterColumnCollectionHelper {
        public CriteriaEditorHelper(XafApplication application, IObjectSpace objectSpace, IMemberInfo criteriaMemberInfo, ITypeInfo objectTypeInfo) {
            Application = application;
            ObjectSpace = objectSpace;
            CriteriaObjectTypeMemberInfo = objectTypeInfo.FindMember(criteriaMemberInfo.FindAttribute<CriteriaOptionsAttribute>().ObjectTypeMemberName);
        }
        public XafApplication Application { get; }
        public IObjectSpace ObjectSpace { get; private set; }
        /// <summary>
        /// The object whose criteria are edited.
        /// </summary>
        public object Owner { get; set; }
        /// <summary>
        /// The member of the owner that holds the type the criteria are written for.
        /// </summary>
        public IMemberInfo CriteriaObjectTypeMemberInfo { get; }
        public ITypeInfo FilteredTypeInfo {
            get {
                Type type = Owner == null ? null : (Type)CriteriaObjectTypeMemberInfo.GetValue(Owner);
                return type == null ? null : XafTypesInfo.Instance.FindTypeInfo(type);
            }
        }
        public void SetupObjectSpace(IObjectSpace objectSpace) {
            ObjectSpace = objectSpace;
        }
        /// <summary>
        /// The filtered type's default property; null when it has none.
        /// </summary>
        public string GetDefaultColumnFieldName() {
            IMemberInfo member = FilteredTypeInfo == null ? null : FilteredTypeInfo.DefaultMember;
            return member == null ? null : member.Name;
        }
        public IModelColumn CreateColumnInfoNode(IMemberInfo memberInfo) {
            IModelApplication model = Application == null ? null : Application.Model;
            return model == null ? null : ModelApplicationCreator.Of(model).CreateColumn(model.BOModel[memberInfo.Owner.Type.FullName], memberInfo.Name);
        }
    }
    public class CriteriaParameterListProvider {
        /// <summary>
        /// The registered parameters whose values are of the type (or of its nullable form).
        /// </summary>
        public IList<string> GetParameterNamesByDataType(Type type) {
            Type valueType = Nullable.GetUnderlyingType(type) ?? type;
            return ParametersFactory.GetRegisteredParameterNames().Where(name => ParametersFactory.CreateParameter(name).Type == valueType).ToList();
        }
    }
}
