// Stand-in for the web library's loading-panel settings base; the tree list's own settings add
// the options it keeps.
namespace DevExpress.Web.ASPxClasses {
	public class SettingsLoadingPanel : PropertiesBase {
		public SettingsLoadingPanel(IPropertiesOwner owner) : base(owner) { }
	}
}
