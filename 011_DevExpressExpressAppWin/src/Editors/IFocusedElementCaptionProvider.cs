/*
 * Exposes the caption of the element that currently has focus, typed as object.
 */
namespace DevExpress.ExpressApp.Win.Editors {
    public interface IFocusedElementCaptionProvider {
		object FocusedElementCaption { get; }
    }
}
