using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    /// <summary>
    /// A template's customization kept in the model: its bars and their items, its navigation bar
    /// and the states of its forms.
    /// </summary>
    public interface IModelTemplateCustomization : IModelNode {
    }
    public interface IModelTemplateBarItem : IModelTemplateBarItemBase {
    }
    public interface IModelTemplateXtraBarsCustomizations : IModelNode, IModelList<IModelTemplateXtraBarsCustomization> {
    }
    public interface IModelTemplateFormStates : IModelNode {
    }
}
