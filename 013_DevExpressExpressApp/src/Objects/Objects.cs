/*
 * Defines a three-level module chain in which each constructor forwards an optional assembly down
 * to Module, which stores it and reports it as the only additional business-class assembly. The
 * two older classes are hidden from designers and marked obsolete, while the sealed leaf class is
 * the one shown in the toolbox; none of the three adds editor descriptors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using DevExpress.ExpressApp.Editors;
using DevExpress.Utils;

namespace DevExpress.ExpressApp.Objects {
    [ToolboxItem(false), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("Use the BusinessClassLibraryCustomizationModule instead")]
    public class Module : ModuleBase {
        /// <summary>
        /// Null when the parameterless constructor is used; then no extra assembly is reported.
        /// </summary>
        private Assembly persistentObjectsAssembly;
        public Module() : this(null) { }
        public Module(Assembly persistentObjectsAssembly) {
            this.persistentObjectsAssembly = persistentObjectsAssembly;
        }
        /// <summary>
        /// Empty override, so no editor descriptors are added to the list.
        /// </summary>
        protected override void RegisterEditorDescriptors(List<EditorDescriptor> editorDescriptors) {}
        protected override IList<Assembly> GetAdditionalBusinessClassAssemblies() {
            if (persistentObjectsAssembly != null) {
                return new Assembly[] { persistentObjectsAssembly };
            }
            // Returns an empty array rather than null when no assembly was given.
            return new Assembly[] { };
        }
    }
    [ToolboxItem(false), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("Use the BusinessClassLibraryCustomizationModule instead")]
    public class ObjectsModule : Module {
        public ObjectsModule() : this(null) { }
        public ObjectsModule(Assembly persistentObjectsAssembly) : base(persistentObjectsAssembly) { }
    }
    [ToolboxTabName("DX.10.2: XAF Modules")]
    [ToolboxItem(true), Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
    [Description("Customizes Application Model nodes that define business classes from the Business Class Library: sets built-in images and sets up Views.")]
    [ToolboxBitmap(typeof(BusinessClassLibraryCustomizationModule), "Resources.Toolbox_Module_Objects.ico")]
    public sealed class BusinessClassLibraryCustomizationModule : ObjectsModule {
        public BusinessClassLibraryCustomizationModule() : this(null) { }
        public BusinessClassLibraryCustomizationModule(Assembly persistentObjectsAssembly) : base(persistentObjectsAssembly) { }
    }
}
