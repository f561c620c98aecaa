// Stands in for the application framework's web system module, which the web modules require;
// the stand-in adds nothing of its own.
namespace DevExpress.ExpressApp.Web.SystemModule {
    public sealed class SystemAspNetModule : ModuleBase {
    }
}
