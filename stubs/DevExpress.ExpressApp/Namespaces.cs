// Stands in for a namespace of the application framework that the framework's parts import and
// use nothing from; it holds one empty marker so that the import resolves.
namespace DevExpress.ExpressApp.SystemModule { class NamespaceMarker { } }
