/*
 * Adds a Windows-specific resize setting to the model node of an action container view item.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win.Templates.ActionContainers;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelActionContainerViewItemWin : IModelNode {
        /// <summary>
        /// The default LockSize combines LockWidth and LockHeight, so both dimensions are fixed.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(SizeConstraints.LockSize)]
        [Description("Specifying how the layout item representing an ActionContainerViewItem can be resized.")]
        SizeConstraints SizeConstraints { get; set; }
    }
}
