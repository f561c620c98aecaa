// Stand-in for the DevExpress WinForms controls, built on System.Windows.Forms: the registry of
// editors, where an editor type and its settings class are registered under a name (an editor
// made without settings takes those of its name). The view-info, painter and accessibility
// classes that a registration names are kept with it; the editors here draw themselves as
// WinForms controls.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Registrator
{
    public enum EditImageIndexes { ButtonEdit, ComboBoxEdit }

    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, object painter,
            bool designTimeVisible, EditImageIndexes imageIndex, Type accessibleType)
        {
            Name = name;
            EditorType = editorType;
            PropertiesType = propertiesType;
            ViewInfoType = viewInfoType;
            Painter = painter;
            AccessibleType = accessibleType;
        }

        public string Name { get; private set; }
        public Type EditorType { get; private set; }
        public Type PropertiesType { get; private set; }
        public Type ViewInfoType { get; private set; }
        public object Painter { get; private set; }
        public Type AccessibleType { get; private set; }
    }

    public class EditorClassInfoCollection : Collection<EditorClassInfo>
    {
        /// <summary>The registration of that name, or null.</summary>
        public EditorClassInfo this[string name] { get { return this.FirstOrDefault(info => info.Name == name); } }

        public bool Contains(string name) { return this[name] != null; }
    }

    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();

        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();

        /// <summary>New settings of the class registered under the name; null when none is.</summary>
        internal RepositoryItem CreateRepositoryItem(string name)
        {
            EditorClassInfo info = Editors[name];
            return info == null ? null : (RepositoryItem)Activator.CreateInstance(info.PropertiesType);
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class ButtonEditViewInfo { }
    public class ImageComboBoxEditViewInfo : ButtonEditViewInfo { }
}

namespace DevExpress.XtraEditors.Drawing
{
    public class ButtonEditPainter { }
    public class ImageComboBoxEditPainter : ButtonEditPainter { }
}

namespace DevExpress.Accessibility
{
    public class ButtonEditAccessible { }
    public class PopupEditAccessible : ButtonEditAccessible { }
}
