// Stands in for the web scheduler control; a module that shows it refers to this assembly, which
// is how the scheduler module's designer finds the assembly's name.
namespace DevExpress.Web.ASPxScheduler {
    public class ASPxScheduler {
    }
}
