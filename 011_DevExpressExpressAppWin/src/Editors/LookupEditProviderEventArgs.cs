using System;

namespace DevExpress.ExpressApp.Win.Editors {
    public class LookupEditProviderEventArgs : EventArgs {
        public LookupEditProviderEventArgs(LookupEdit lookupEdit) {
            LookupEdit = lookupEdit;
        }
        public LookupEdit LookupEdit { get; private set; }
    }
}
