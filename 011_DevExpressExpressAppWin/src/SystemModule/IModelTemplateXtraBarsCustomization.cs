/*
 * Lists a template's customized bars under a node persisted as XtraBarsCustomization, with a
 * large-icons switch that is off by default.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [ModelPersistentName("XtraBarsCustomization")]
    public interface IModelTemplateXtraBarsCustomization : IModelTemplateCustomization, IModelList<IModelTemplateBar> {
        [DefaultValue(false)]
		bool LargeIcons { get; set; } 
	}
}
