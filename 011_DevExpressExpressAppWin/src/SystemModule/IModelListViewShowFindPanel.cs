using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelListViewShowFindPanel {
        /// <summary>
        /// The default value is calculated from the ModelClass node's DefaultListViewShowFindFilter
        /// value rather than stored here. The name differs from DefaultListViewShowFindPanel on
        /// IModelClassShowFindPanel.
        /// </summary>
        [ModelValueCalculator("ModelClass", "DefaultListViewShowFindFilter")]
        [Category("Behavior")]
        [Description("Specifies whether the Find Panel is visible in the grid that displays the current List View. ")]
        bool ShowFindPanel { get; set; }
    }
}
