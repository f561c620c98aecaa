// Stands in for the application framework's frame template: the platform's window or page part
// that shows the frame's view.
namespace DevExpress.ExpressApp.Templates {
    public interface IFrameTemplate {
        void SetView(View view);
    }
}
