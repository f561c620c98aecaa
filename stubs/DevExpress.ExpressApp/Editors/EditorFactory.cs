// Stands in for the application framework's editor factory: makes the property editor of a view
// item (the one its model names, or one of a given type) and sets a complex editor up with the
// object space and the application; the calculator finds the editor of a kind that is registered
// for a member's type. Also the interfaces of complex, dependent and protected-content editors.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;

namespace DevExpress.ExpressApp.Editors {
    /// <summary>
    /// An editor that needs the object space and the application before it reads values.
    /// </summary>
    public interface IComplexPropertyEditor {
        void Setup(IObjectSpace objectSpace, XafApplication application);
    }
    /// <summary>
    /// An editor whose value depends on other properties: a change of one of them re-reads it.
    /// </summary>
    public interface IDependentPropertyEditor {
        IList<string> MasterProperties { get; }
    }
    /// <summary>
    /// An editor that shows the given text in place of a value the user may not see.
    /// </summary>
    public interface IProtectedContentEditor {
        string ProtectedContentText { get; set; }
    }
    public class EditorFactory {
        public virtual ViewItem CreatePropertyEditorByType(Type editorType, IModelMemberViewItem model, Type objectType, XafApplication application, IObjectSpace objectSpace) {
            PropertyEditor editor = (PropertyEditor)editorType.GetConstructor(new[] { typeof(Type), typeof(IModelMemberViewItem) }).Invoke(new object[] { objectType, model });
            (editor as IComplexPropertyEditor)?.Setup(objectSpace, application);
            return editor;
        }
        /// <summary>
        /// The editor the model names; for a value the user may not see, the protected-content
        /// editor registered for the member's type. Null when there is none.
        /// </summary>
        public virtual ViewItem CreateDetailViewEditor(bool needProtectedContent, IModelMemberViewItem model, Type objectType, XafApplication application, IObjectSpace objectSpace) {
            Type editorType = needProtectedContent ? new MemberEditorInfoCalculator().GetEditorType(model.ModelMember, typeof(IProtectedContentEditor)) : model.PropertyEditorType;
            return editorType == null ? null : CreatePropertyEditorByType(editorType, model, objectType, application, objectSpace);
        }
    }
    public class MemberEditorInfoCalculator {
        /// <summary>
        /// The editor of the given kind (a base class or an interface of it) registered for the
        /// member's type, a default editor first; null when none is.
        /// </summary>
        public Type GetEditorType(IModelMember modelMember, Type editorKind) {
            return modelMember == null ? null : ModelApplicationCreator.Of(modelMember).EditorTypes(modelMember.Type, editorKind).FirstOrDefault();
        }
    }
}
