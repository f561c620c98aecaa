/*
 * Adds group summary settings to a list column: the summary type, the field name and the sort
 * order, all hidden from property grids.
 */
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.SystemModule {
    public interface IModelColumnWin {
        [Browsable(false)]
        SummaryType GroupSummaryType { get; set; }
        [Browsable(false)]
        string GroupSummaryFieldName { get; set; }
        [Browsable(false)]
        ColumnSortOrder GroupSummarySortOrder { get; set; }
    }
}
