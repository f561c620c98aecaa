// Stands in for the WinForms framework's template classes that the part's template interfaces
// name: a template that holds a bar manager, the transformer of a template's bars into a ribbon
// and the factories of the bar items of a template's actions (the templates themselves are not
// here, so nothing is transformed or made).
using DevExpress.XtraBars;

namespace DevExpress.ExpressApp.Win.Controls {
    public interface IBarManagerHolder {
        BarManager BarManager { get; }
    }
    public class ClassicToRibbonTransformer {
    }
}
namespace DevExpress.ExpressApp.Win.Templates {
    /// <summary>
    /// Makes the bar items of a template's actions; the templates are not here, so it makes none.
    /// </summary>
    public class BarActionItemsFactory {
    }
    public class DefaultBarActionItemsFactory : BarActionItemsFactory {
    }
}
