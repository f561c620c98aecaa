// Stands in for the application framework's controllers: a controller is active while every item
// of its Active list is true; a view controller is activated for the frame's view when it is
// active (and the view is of its target type), deactivated when the view changes or an item turns
// false, and told when its view's controls are created.
using System;
using DevExpress.ExpressApp.Utils;

namespace DevExpress.ExpressApp {
    public enum ViewType { Any, ListView, DetailView }
    public abstract class Controller {
        protected Controller() {
            Active.Changed += (sender, e) => UpdateActivation();
        }
        public BoolList Active { get; } = new BoolList();
        public Frame Frame { get; internal set; }
        internal virtual void UpdateActivation() {
        }
        protected virtual void OnActivated() {
        }
        protected virtual void OnDeactivated() {
        }
    }
    public class ViewController : Controller {
        View view;
        bool activated;

        public View View {
            get { return view; }
        }
        public ViewType TargetViewType { get; set; }
        internal void SetView(View newView) {
            if(activated)
                SetActivated(false);
            view = null;
            Active["TargetViewType"] = TargetViewType == ViewType.Any
                || (TargetViewType == ViewType.ListView ? newView is ListView : newView is DetailView);
            OnViewChanging(newView);
            view = newView;
            UpdateActivation();
        }
        internal override void UpdateActivation() {
            if(view != null && activated != Active)
                SetActivated(Active);
        }
        void SetActivated(bool value) {
            activated = value;
            if(value) {
                view.ControlsCreated += View_ControlsCreated;
                OnActivated();
            }
            else {
                view.ControlsCreated -= View_ControlsCreated;
                OnDeactivated();
            }
        }
        void View_ControlsCreated(object sender, EventArgs e) {
            OnViewControlsCreated();
        }
        protected virtual void OnViewChanging(View view) {
        }
        protected virtual void OnViewControlsCreated() {
        }
    }
    public class ViewController<ViewT> : ViewController where ViewT : View {
        public new ViewT View {
            get { return base.View as ViewT; }
        }
    }
}
