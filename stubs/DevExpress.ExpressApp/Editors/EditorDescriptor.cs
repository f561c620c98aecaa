// Stands in for the application framework's editor descriptors: what a module or the application
// registers to add a property or list editor; a property editor is registered for the members of
// a type (and of the types derived from it), as the default editor for them or as one more.
using System;

namespace DevExpress.ExpressApp.Editors {
    public abstract class EditorDescriptor {
    }
    public class PropertyEditorDescriptor : EditorDescriptor {
        public PropertyEditorDescriptor(Type elementType, Type editorType, bool isDefaultEditor) {
            ElementType = elementType;
            EditorType = editorType;
            IsDefaultEditor = isDefaultEditor;
        }
        public Type ElementType { get; }
        public Type EditorType { get; }
        public bool IsDefaultEditor { get; }
    }
}
