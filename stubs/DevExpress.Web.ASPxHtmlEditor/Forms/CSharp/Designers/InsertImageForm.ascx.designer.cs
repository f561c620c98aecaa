// Designer file of the insert-image form template of the web HTML editor stand-in (C#).
public partial class InsertImageForm : System.Web.UI.UserControl {
}
