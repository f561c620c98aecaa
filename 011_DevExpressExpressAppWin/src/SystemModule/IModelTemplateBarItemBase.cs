/*
 * Holds state shared by customized bar items: new and deleted flags, a width defaulting to -1,
 * visibility defaulting to true, and nested child items.
 */
using DevExpress.ExpressApp.Model;
using System.ComponentModel;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelTemplateBarItemBase : IModelTemplateCustomization, IModelList<IModelTemplateBarItem> {
        bool IsNew { get; set; }
        bool IsDeleted { get; set; }
        [DefaultValue(-1)]
        int Width { get; set; }
        [DefaultValue(true)]
        bool IsVisible { get; set; }
    }
}
