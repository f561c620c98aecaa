/*
 * Declares an empty designer that inherits all of its behavior from XafModuleDesigner.
 */
using DevExpress.ExpressApp.Design;

namespace DevExpress.ExpressApp.AuditTrail.Design {
    public class AuditTrailDesigner : XafModuleDesigner {
    }
}
