// Stands in for the application framework's frame: shows one view at a time in its template and
// hands the view to its controllers.
using System.Collections.Generic;
using DevExpress.ExpressApp.Templates;

namespace DevExpress.ExpressApp {
    public class Frame {
        public Frame(IFrameTemplate template, IEnumerable<Controller> controllers) {
            Template = template;
            Controllers = new List<Controller>(controllers);
            foreach(Controller controller in Controllers)
                controller.Frame = this;
        }
        public IFrameTemplate Template { get; }
        public IList<Controller> Controllers { get; }
        public View View { get; private set; }
        public void SetView(View view) {
            View = view;
            foreach(Controller controller in Controllers)
                (controller as ViewController)?.SetView(view);
            Template?.SetView(view);
        }
    }
}
