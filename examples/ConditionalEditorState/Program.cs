using System;
using System.IO;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalEditorState;
using DevExpress.ExpressApp.ConditionalEditorState.Web;
using DevExpress.ExpressApp.Web;
using DevExpress.ExpressApp.Web.Editors.ASPx;
using DevExpress.ExpressApp.Web.Templates;

// Does the application's part for the conditional editor state module: a web application with
// the module, its business classes (whose rules are below) and its model (Model.xafml), showing
// a contact's detail view while the contact is private and again once it is not, then the
// contacts' list view with a former contact's row being edited inline; prints each page's HTML.
//   mono ConditionalEditorStateExample.exe
namespace ConditionalEditorStateExample {
    class Program {
        static int Main() {
            WebApplication application = new WebApplication();
            application.Modules.Add(new ConditionalEditorStateAspNetModule());
            application.BusinessClassAssemblies.Add(typeof(Contact).Assembly);
            application.ModelDifferences = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Model.xafml"));
            application.Setup();

            Contact mary = new Contact { Name = "Mary Tellitson", Phone = "555-0100", Email = "mary@example.com", IsPrivate = true };
            WebWindowTemplate template = new WebWindowTemplate();
            application.CreateFrame(template).SetView(application.CreateDetailView("Contact_DetailView", mary));
            Console.WriteLine("Detail view of a private contact (its contact tab is hidden):");
            Console.WriteLine(template.ProcessRequest());
            mary.IsPrivate = false;
            Console.WriteLine("The same contact, no longer private:");
            Console.WriteLine(template.ProcessRequest());

            Company company = new Company { Name = "Example Ltd." };
            Contact[] contacts = {
                mary,
                new Contact { Name = "John Nilsen", Company = company, Phone = "555-0101", Status = ContactStatus.Former, Notes = "Moved" },
            };
            ListView listView = application.CreateListView("Contact_ListView", contacts);
            // The user's click on the second row's Edit button, posted with the request.
            listView.ControlsCreated += (sender, e) => ((ASPxGridListEditor)listView.Editor).Grid.StartEdit(1);
            template = new WebWindowTemplate();
            application.CreateFrame(template).SetView(listView);
            Console.WriteLine("List view (notes hidden) editing a former contact inline (its company is disabled):");
            Console.WriteLine(template.ProcessRequest());
            return 0;
        }
    }

    public enum ContactStatus { Active, Former }

    [EditorStateRule("PrivateContactDetails", "Phone;Email", "IsPrivate = True", EditorState.Hidden, ViewType.DetailView)]
    [EditorStateRule("NotesNotInLists", "Notes", null, EditorState.Hidden, ViewType.ListView)]
    [EditorStateRule("FormerContactCompany", "Company", "Status = 'Former'", EditorState.Disabled, ViewType.ListView)]
    public class Contact {
        public string Name { get; set; }
        public Company Company { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Notes { get; set; }
        public bool IsPrivate { get; set; }
        public ContactStatus Status { get; set; }
    }

    [System.ComponentModel.DefaultProperty("Name")]
    public class Company {
        public string Name { get; set; }
    }
}
