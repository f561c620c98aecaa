// Stands in for the web HTML editor control; a module that shows it refers to this assembly, which
// is how the HTML property editor module's designer finds the assembly's name.
namespace DevExpress.Web.ASPxHtmlEditor {
    public class ASPxHtmlEditor {
    }
}
