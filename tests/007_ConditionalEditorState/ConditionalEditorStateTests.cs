using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.UI;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalEditorState;
using DevExpress.ExpressApp.ConditionalEditorState.Web;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Web;
using DevExpress.ExpressApp.Web.Editors.ASPx;
using DevExpress.ExpressApp.Web.Layout;
using DevExpress.ExpressApp.Web.Templates;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxGridView.Rendering;
using Xunit;

namespace Tests.Xaf.ConditionalEditorState {
    public enum PersonStatus { Active, Former, Archived }

    [EditorStateRule("Private", "Phone;Email", "IsPrivate = True", EditorState.Hidden, ViewType.DetailView)]
    [EditorStateRule("Archived", "Notes", "Status = 'Archived'", EditorState.Hidden, ViewType.Any)]
    [EditorStateRule("NoCompanyInLists", "Company", null, EditorState.Hidden, ViewType.ListView)]
    [EditorStateRule("Former", "Phone", "Status = 'Former'", EditorState.Disabled, ViewType.ListView)]
    public class Person {
        public string Name { get; set; }
        public Firm Company { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Notes { get; set; }
        public bool IsPrivate { get; set; }
        public PersonStatus Status { get; set; }
    }

    [DefaultProperty("Title")]
    public class Firm {
        public string Title { get; set; }
    }

    public class ConditionalEditorStateTests {
        const string Model = @"<Application><Views>
  <ListView Id='Person_ListView' ModelClass='Tests.Xaf.ConditionalEditorState.Person'><Columns>
    <Column Id='Name' PropertyName='Name' /><Column Id='Company' PropertyName='Company' /><Column Id='Phone' PropertyName='Phone' />
  </Columns></ListView>
  <DetailView Id='Person_DetailView' ModelClass='Tests.Xaf.ConditionalEditorState.Person'>
    <Items>
      <PropertyEditor Id='Name' PropertyName='Name' /><PropertyEditor Id='Phone' PropertyName='Phone' />
      <PropertyEditor Id='Email' PropertyName='Email' /><PropertyEditor Id='Notes' PropertyName='Notes' />
    </Items>
    <Layout><LayoutGroup Id='Main'><LayoutViewItem Id='Name' /><TabbedGroup Id='Tabs'>
      <LayoutGroup Id='ContactTab'><LayoutViewItem Id='Phone' /><LayoutViewItem Id='Email' /></LayoutGroup>
      <LayoutGroup Id='NotesTab'><LayoutViewItem Id='Notes' /></LayoutGroup>
    </TabbedGroup></LayoutGroup></Layout>
  </DetailView>
</Views></Application>";

        static WebApplication SetUp() {
            WebApplication application = new WebApplication { ModelDifferences = Model };
            application.Modules.Add(new ConditionalEditorStateAspNetModule());
            application.BusinessClassAssemblies.Add(typeof(Person).Assembly);
            application.Setup();
            return application;
        }

        [Fact]
        public void DetailViewCollapsesATabWhoseItemsAreHiddenAndBringsItBack() {
            WebApplication application = SetUp();
            Person person = new Person { Name = "Ann", Phone = "555", IsPrivate = true };
            DetailView view = application.CreateDetailView("Person_DetailView", person);
            Dictionary<string, LayoutItemTemplateContainerBase> items = new Dictionary<string, LayoutItemTemplateContainerBase>();
            ((WebLayoutManager)view.LayoutManager).ItemCreated += (sender, e) => items[e.ModelLayoutElement.Id] = e.TemplateContainer;
            WebWindowTemplate template = new WebWindowTemplate();
            application.CreateFrame(template).SetView(view);

            string html = template.ProcessRequest();
            Assert.False(items["Phone"].Visible || items["Email"].Visible || items["ContactTab"].Visible);
            Assert.False(((LayoutGroupTemplateContainer)items["ContactTab"]).IsContentVisible);
            Assert.Equal(ViewItemVisibility.Hide, ((PropertyEditor)view.Items.Single(item => item.Id == "Email")).Visibility);
            Assert.True(items["Tabs"].Visible && items["NotesTab"].Visible && items["Name"].Visible);
            Assert.DoesNotContain("555", html);

            person.Status = PersonStatus.Archived;
            template.ProcessRequest();
            Assert.False(items["Tabs"].Visible);
            Assert.True(items["Main"].Visible);

            person.IsPrivate = false;
            person.Status = PersonStatus.Active;
            html = template.ProcessRequest();
            Assert.True(new[] { "Phone", "Email", "ContactTab", "Notes", "Tabs" }.All(id => items[id].Visible));
            Assert.Equal(ViewItemVisibility.Show, ((PropertyEditor)view.Items.Single(item => item.Id == "Email")).Visibility);
            Assert.Contains("555", html);
        }

        [Theory]
        [InlineData(GridViewEditingMode.Inline)]
        [InlineData(GridViewEditingMode.EditForm)]
        public void ListViewDisablesOnlyTheMatchingCellOfTheRowBeingEditedAndHidesColumns(GridViewEditingMode mode) {
            WebApplication application = SetUp();
            Firm firm = new Firm { Title = "Firm" };
            Person[] people = {
                new Person { Name = "Ann", Company = firm, Status = PersonStatus.Former },
                new Person { Name = "Bob", Company = firm, Status = PersonStatus.Former },
            };
            ListView view = application.CreateListView("Person_ListView", people);
            Dictionary<int, Control> rows = new Dictionary<int, Control>();
            ASPxGridView grid = null;
            view.ControlsCreated += (sender, e) => {
                grid = ((ASPxGridListEditor)view.Editor).Grid;
                grid.EditingMode = mode;
                grid.StartEdit(1);
                grid.HtmlRowPrepared += (s, args) => rows[args.VisibleIndex] = args.Row;
            };
            WebWindowTemplate template = new WebWindowTemplate();
            application.CreateFrame(template).SetView(view);
            template.ProcessRequest();

            Dictionary<string, bool> editors = EditorCells(rows[1]).ToDictionary(cell => ((GridViewDataColumn)cell.Column).FieldName, cell => cell.Enabled);
            Assert.Equal(new Dictionary<string, bool> { { "Name", true }, { "Phone", false } }, editors);
            Assert.Empty(EditorCells(rows[0]));
            GridViewDataColumn company = grid.Columns.OfType<GridViewDataColumn>().Single(column => column.FieldName == "Company.Title");
            Assert.False(company.Visible || company.ShowInCustomizationForm);
        }

        static IEnumerable<GridViewTableEditorCellBase> EditorCells(Control control) {
            return new[] { control as GridViewTableEditorCellBase }.Where(cell => cell != null)
                .Concat(control.Controls.Cast<Control>().SelectMany(EditorCells));
        }
    }
}
