/*
 * Builds in-place repository items for object members by borrowing the property editor the
 * application's editor factory would create. A prototype editor is created, asked for a repository
 * item if it supports in-place editing, and then disposed. CustomSetupRepositoryItemEventArgs
 * carries a single item for event handlers.
 */
using System;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;

namespace DevExpress.ExpressApp.Win.Editors {
    public class CustomSetupRepositoryItemEventArgs : EventArgs {
        RepositoryItem item;
        public CustomSetupRepositoryItemEventArgs(RepositoryItem item) {
            this.item = item;
        }
        public RepositoryItem Item {
            get { return item; }
        }
    }
    public class RepositoryEditorsFactory {
        private IObjectSpace objectSpace;
        private XafApplication application;
        private string protectedContentText;
        public string ProtectedContentText {
            get { return protectedContentText; }
            set { protectedContentText = value; }
        }
        private MemberEditorInfoCalculator calculator = new MemberEditorInfoCalculator();
        public RepositoryEditorsFactory(XafApplication application, IObjectSpace objectSpace) {
            this.application = application;
            this.objectSpace = objectSpace;
        }

        public RepositoryItem CreateRepositoryItem(bool needProtectedContent, IModelMemberViewItem memberViewItem, Type objectType) {
            // Stays null when there is no application or editor factory, or when no in-place
            // capable editor is found.
            RepositoryItem result = null;
            if (application != null && application.EditorFactory != null) {
                ViewItem protoViewItem = null;
                // With no protected-content need and no editor type set in the model, a string
                // editor serves as the prototype; otherwise the factory picks the detail view
                // editor for the member.
                if (!needProtectedContent && memberViewItem.PropertyEditorType == null) {
                    protoViewItem = application.EditorFactory.CreatePropertyEditorByType(typeof(StringPropertyEditor), memberViewItem, objectType, application, objectSpace);
                }
                else {
                    protoViewItem = application.EditorFactory.CreateDetailViewEditor(needProtectedContent, memberViewItem, objectType, application, objectSpace);
                }
                IInplaceEditSupport editSupport = protoViewItem as IInplaceEditSupport;
                if (editSupport == null) {
                    // If the prototype cannot make repository items, the calculator looks up an
                    // editor type for the model member that implements IInplaceEditSupport, and
                    // that editor is created instead.
                    Type editorType = calculator.GetEditorType(memberViewItem.ModelMember, typeof(IInplaceEditSupport));
                    if (editorType != null) {
                        editSupport = application.EditorFactory.CreatePropertyEditorByType(editorType, memberViewItem, objectType, application, objectSpace) as IInplaceEditSupport;
                    }
                }
                IProtectedContentEditor pEditor = editSupport as IProtectedContentEditor;
                if (pEditor != null) {
                    // Protected-content editors receive the configured placeholder text before
                    // they build their item.
                    pEditor.ProtectedContentText = ProtectedContentText;
                }
                if (editSupport != null) {
                    result = editSupport.CreateRepositoryItem();
                }
                if (protoViewItem != null) {
                    // The prototype is disposed once the item has been taken from it; the caller
                    // keeps the returned item.
                    protoViewItem.Dispose();
                }
            }
            return result;
        }
    }
}
