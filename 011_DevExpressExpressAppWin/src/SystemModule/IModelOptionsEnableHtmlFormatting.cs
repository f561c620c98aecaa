/*
 * Adds an application-level option, false by default, that allows HTML formatting of UI text
 * elements.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.Win.SystemModule;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelOptionsEnableHtmlFormatting {
        [Category("Appearance")]
        [DefaultValue(false)]
        [Description("Specifies whether the HTML formatting of UI text elements is allowed.")]
        bool EnableHtmlFormatting { get; set; }
    }
}
