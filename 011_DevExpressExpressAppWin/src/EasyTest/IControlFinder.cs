/*
 * Declares a lookup that locates a control on a form from a control type string and a caption.
 */
using System.Windows.Forms;

namespace DevExpress.ExpressApp.Win.EasyTest {
    ///<exclude/>
    public interface IControlFinder {
        object Find(Form activeForm, string contolType, string caption);
    }
}
