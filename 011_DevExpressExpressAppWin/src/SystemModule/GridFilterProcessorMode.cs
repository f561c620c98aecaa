/*
 * Names three modes that pair object and string forms: object to string, string to object, and
 * object to object.
 */
namespace DevExpress.ExpressApp.Win.SystemModule {
    public enum GridFilterProcessorMode {
        ObjectToString, StringToObject, ObjectToObject
    }
}
