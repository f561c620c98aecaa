// Stands in for the framework's designer of a module component: the base that each module's
// designer derives from; it adds nothing to the component designer it is.
using System.ComponentModel.Design;

namespace DevExpress.ExpressApp.Design {
    public class XafModuleDesigner : ComponentDesigner {
    }
}
