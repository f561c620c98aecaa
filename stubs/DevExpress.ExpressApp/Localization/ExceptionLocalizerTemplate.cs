// Stands in for the application framework's localizers of exception messages: a localizer gives
// the message template for an id, and the template class asks the localizer of the given type.
namespace DevExpress.ExpressApp.Localization {
    public abstract class ExceptionLocalizer<IdT> {
        public abstract string GetMessage(IdT id);
    }
    public static class ExceptionLocalizerTemplate<LocalizerT, IdT> where LocalizerT : ExceptionLocalizer<IdT>, new() {
        public static string GetExceptionMessage(IdT id) {
            return new LocalizerT().GetMessage(id);
        }
    }
}
