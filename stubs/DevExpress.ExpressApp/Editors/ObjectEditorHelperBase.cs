// Stands in for the application framework's helper of editors that show an object: the member
// that stands for the object (its type's default property), if any.
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Editors {
    public class ObjectEditorHelperBase {
        readonly ITypeInfo typeInfo;

        public ObjectEditorHelperBase(ITypeInfo typeInfo, IModelMemberViewItem model) {
            this.typeInfo = typeInfo;
        }
        public IMemberInfo DisplayMember {
            get { return typeInfo.DefaultMember; }
        }
    }
}
