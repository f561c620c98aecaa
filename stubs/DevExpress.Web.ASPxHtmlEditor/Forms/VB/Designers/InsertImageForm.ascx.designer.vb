' Designer file of the insert-image form template of the web HTML editor stand-in (Visual Basic).
Partial Public Class InsertImageForm
    Inherits System.Web.UI.UserControl
End Class
