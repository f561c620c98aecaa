/*
 * Marked obsolete as an error, so any use fails compilation and names DXPropertyEditor as the
 * replacement.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.Editors{
    [System.Obsolete("Use DXPropertyEditor instead", true)]
    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class WinDXPropertyEditor : DXPropertyEditor{
        public WinDXPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model){}
    }
}
