/*
 * Stores the application's current skin together with the list of skins it is chosen from.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelApplicationOptionsSkin {
        [Browsable(false)] 
		List<string> Skins { get; }
        /// <summary>
        /// DataSourceProperty points the editor at Skins, so Skin is picked from that list.
        /// </summary>
        [Category("Appearance")]
        [Description("Specifies the skin currently used by the Windows Forms application.")]
        [DataSourceProperty("Skins")]
        string Skin { get; set; }
    }
}
