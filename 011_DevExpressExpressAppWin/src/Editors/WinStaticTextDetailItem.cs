/*
 * Empty hidden type, obsolete as an error, pointing to StaticTextDetailItem.
 */
using System.ComponentModel;

namespace DevExpress.ExpressApp.Win.Editors {
    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    [System.Obsolete("Use DevExpress.ExpressApp.Win.Editors.StaticTextDetailItem instead", true)]
    internal class WinStaticTextDetailItem {
    }
}
