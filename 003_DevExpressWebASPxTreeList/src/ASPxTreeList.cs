using System;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxTreeList.Internal;

namespace DevExpress.Web.ASPxTreeList {
	/// <summary>
	/// The tree list as its columns and settings reach it: it holds them and its data helper, and
	/// raises LayoutChanged when a column or setting that lays it out changes.
	/// </summary>
	public class ASPxTreeList : IPropertiesOwner {
		readonly Collection columns;
		readonly TreeListDataHelper treeDataHelper;
		readonly TreeListSettingsBehavior settingsBehavior;
		readonly TreeListSettingsPager settingsPager;
		readonly TreeListSettingsSelection settingsSelection;
		readonly TreeListSettingsCookies settingsCookies;
		readonly TreeListSettingsLoadingPanel settingsLoadingPanel;
		readonly TreeListSettingsEditing settingsEditing;

		public ASPxTreeList() {
			this.columns = new Collection(this);
			this.treeDataHelper = new TreeListDataHelper();
			this.settingsBehavior = new TreeListSettingsBehavior(this);
			this.settingsPager = new TreeListSettingsPager(this);
			this.settingsSelection = new TreeListSettingsSelection(this);
			this.settingsCookies = new TreeListSettingsCookies(this);
			this.settingsLoadingPanel = new TreeListSettingsLoadingPanel(this);
			this.settingsEditing = new TreeListSettingsEditing(this);
		}

		public event EventHandler LayoutChanged;

		public Collection Columns { get { return columns; } }
		public TreeListSettingsBehavior SettingsBehavior { get { return settingsBehavior; } }
		public TreeListSettingsPager SettingsPager { get { return settingsPager; } }
		public TreeListSettingsSelection SettingsSelection { get { return settingsSelection; } }
		public TreeListSettingsCookies SettingsCookies { get { return settingsCookies; } }
		public TreeListSettingsLoadingPanel SettingsLoadingPanel { get { return settingsLoadingPanel; } }
		public TreeListSettingsEditing SettingsEditing { get { return settingsEditing; } }
		internal TreeListDataHelper TreeDataHelper { get { return treeDataHelper; } }

		protected internal void OnLayoutChanged() {
			if(LayoutChanged != null) LayoutChanged(this, EventArgs.Empty);
		}
		void IPropertiesOwner.Changed(PropertiesBase properties) {
			OnLayoutChanged();
		}
	}
}

// The tree list's rendering is not part of this part; its namespace, which the settings import,
// stays empty.
namespace DevExpress.Web.ASPxTreeList.Rendering { }
