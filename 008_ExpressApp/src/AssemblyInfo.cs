using System.Reflection;
using DevExpress.ExpressApp.HtmlPropertyEditor.Web.Design;
using DevExpress.ExpressApp.Utils;

[assembly: System.Reflection.AssemblyVersion(Consts.FileVersion)]
[assembly: System.Reflection.AssemblyFileVersion(Consts.FileVersion)]
