/*
 * Defines a label layout item, persisted under the name LabelItem, whose Text is localizable and
 * is displayed in the current layout.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [ModelPersistentName("LabelItem")]
    [Description("The Label node defines a label item which displays a text on the current layout.")]
    public interface IModelLabel : IModelLayoutItemBase, IModelViewLayoutElement, ISupportControlAlignment {
        [Category("Data")]
        [Localizable(true)]
        [Description("Specifies the label's text.")]
        string Text { get; set; }
    }
}
