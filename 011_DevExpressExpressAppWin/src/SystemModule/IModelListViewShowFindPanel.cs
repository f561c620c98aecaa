using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelListViewShowFindPanel {
        /// <summary>
        /// The default value is calculated from the ModelClass node's DefaultListViewShowFindPanel
        /// value rather than stored here.
        /// </summary>
        [ModelValueCalculator("ModelClass", "DefaultListViewShowFindPanel")]
        [Category("Behavior")]
        [Description("Specifies whether the Find Panel is visible in the grid that displays the current List View. ")]
        bool ShowFindPanel { get; set; }
    }
}
