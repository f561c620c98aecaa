/*
 * Lets a form set its UIMode and MdiMode, exposes its floating forms and tabbed MDI manager, and
 * raises UIModeChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTabbedMdi;

namespace DevExpress.ExpressApp.Win.Templates {
    public interface ISupportMdiContainer {
        UIMode UIMode { get; set; }
        MdiMode MdiMode { get; set; }
        ICollection<Form> FloatForms { get; }
        XtraTabbedMdiManager TabbedMdiManager { get; }
        event EventHandler<EventArgs> UIModeChanged;
    }
}
