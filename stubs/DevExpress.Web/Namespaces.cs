// Stand-in for the namespaces of the web library that the tree list's files import and use
// nothing from; each holds one empty marker so that the imports resolve.
namespace DevExpress.Data.Async { class NamespaceMarker { } }
namespace DevExpress.Data.Filtering { class NamespaceMarker { } }
namespace DevExpress.Data.Controls.ExpressionEditor { class NamespaceMarker { } }
namespace DevExpress.Web.Data { class NamespaceMarker { } }
namespace DevExpress.Web.Internal { class NamespaceMarker { } }
namespace DevExpress.Web.ASPxClasses.Caching { class NamespaceMarker { } }
