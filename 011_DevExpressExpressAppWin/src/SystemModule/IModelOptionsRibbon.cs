/*
 * Configures the Ribbon UI: its control style, which defaults to Office2010, and whether the
 * ribbon is minimized, which defaults to false.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.ExpressApp.Win.SystemModule {
    [Description("The RibbonOptions node allows configuring different RibbonUI settings.")]
    public interface IModelOptionsRibbon : IModelNode {
        /// <summary>
        /// This style takes effect only when IModelOptionsWin.FormStyle selects the Ribbon, and
        /// Ribbon is that property's default.
        /// </summary>
        [Description("Specifies the style of the Ribbon UI when it is enabled via the IModelOptionsWin.FormStyle property.")]
        [Category("Appearance")]
        [DefaultValue(RibbonControlStyle.Office2010)]
        RibbonControlStyle RibbonControlStyle { get; set; }
        [Description("Indicates whether the Ribbon is minimized.")]
        [Category("Appearance")]
        [DefaultValue(false)]
        bool MinimizeRibbon { get; set; }
    }
}
