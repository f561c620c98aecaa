using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using Xunit;

namespace Tests.Win {
    public enum WorkStatus { Open, InProgress, Closed }

    public class Note {
        public string Text { get; set; }
    }

    [DefaultProperty("Subject")]
    public class WorkItem {
        public int Id { get; set; }
        public string Subject { get; set; }
        public WorkStatus Status { get; set; }
        public bool Urgent { get; set; }
        public DateTime? Due { get; set; }
        [Aggregated]
        public Note Note { get; set; }
        public List<WorkItem> Subtasks { get; set; }
    }

    public class WorkFilter {
        public Type DataType { get; set; }
        [CriteriaOptions("DataType")]
        public string Criteria { get; set; }
    }

    public class WinOptionsModule : ModuleBase {
        public override void ExtendModelInterfaces(ModelInterfaceExtenders extenders) {
            extenders.Add<IModelClass, IModelClassShowFindPanel>();
            extenders.Add<IModelListView, IModelListViewShowFindPanel>();
        }
    }

    public class WinEditorsTests {
        const string Model = @"<Application><BOModel><Class Id='Tests.Win.WorkItem' DefaultListViewShowFindPanel='True' /></BOModel><Views>
  <DetailView Id='WorkItem_DetailView' ModelClass='Tests.Win.WorkItem'><Items><PropertyEditor Id='Status' PropertyName='Status' /></Items></DetailView>
  <DetailView Id='WorkFilter_DetailView' ModelClass='Tests.Win.WorkFilter'><Items>
    <PropertyEditor Id='Criteria' PropertyName='Criteria' PropertyEditorType='DevExpress.ExpressApp.Win.Editors.CriteriaPropertyEditor' />
  </Items></DetailView>
  <ListView Id='WorkItem_ListView' ModelClass='Tests.Win.WorkItem'><Columns><Column Id='Status' PropertyName='Status' /></Columns></ListView>
  <ListView Id='WorkFilter_ListView' ModelClass='Tests.Win.WorkFilter'><Columns>
    <Column Id='Criteria' PropertyName='Criteria' PropertyEditorType='DevExpress.ExpressApp.Win.Editors.CriteriaPropertyEditor' />
  </Columns></ListView>
</Views></Application>";

        // The host registers the part's editors: enums get the combo, text the text box.
        static WinApplication SetUp() {
            WinApplication application = new WinApplication { ModelDifferences = Model };
            application.Modules.Add(new WinOptionsModule());
            application.BusinessClassAssemblies.Add(typeof(WorkItem).Assembly);
            application.EditorDescriptors.Add(new PropertyEditorDescriptor(typeof(Enum), typeof(EnumPropertyEditor), true));
            application.EditorDescriptors.Add(new PropertyEditorDescriptor(typeof(string), typeof(StringPropertyEditor), true));
            application.Setup();
            return application;
        }

        [Fact]
        public void EnumPropertyIsEditedThroughItsCombo() {
            WinApplication application = SetUp();
            WorkItem item = new WorkItem { Status = WorkStatus.Closed };
            DetailView view = application.CreateDetailView(new CollectionObjectSpace(new[] { item }), "WorkItem_DetailView", item);
            view.CreateControls();
            ComboBoxEdit combo = ((EnumPropertyEditor)view.Items.Single()).Control;

            Assert.Equal(new[] { "Open", "In Progress", "Closed" }, combo.Properties.Items.Cast<ImageComboBoxItem>().Select(i => i.Description));
            Assert.Equal(2, combo.SelectedIndex);
            ((ComboBox)combo).SelectedIndex = 1;
            Assert.Equal(WorkStatus.InProgress, item.Status);
        }

        [Fact]
        public void CriteriaBuiltInTheFilterControlIsReadBack() {
            WinApplication application = SetUp();
            WorkFilter filter = new WorkFilter { DataType = typeof(WorkItem) };
            CollectionObjectSpace objectSpace = new CollectionObjectSpace(new[] { filter });
            DetailView view = application.CreateDetailView(objectSpace, "WorkFilter_DetailView", filter);
            view.CreateControls();
            XafFilterTreeControl tree = ((CriteriaPropertyEditor)view.Items.Single()).Control.FilterControl;

            tree.FocusInfo = new FilterControlFocusInfo(tree.RootNode, 1);
            tree.ShowElementMenu();
            tree.ShowElementMenu();
            tree.ActiveEditor.EditValue = "Report";

            Assert.Equal("[Subject] = 'Report'", filter.Criteria);
            Assert.Equal(new object[] { filter }, objectSpace.ModifiedObjects);
        }

        [Fact]
        public void InplaceRepositoryItemIsMadeForAMember() {
            WinApplication application = SetUp();
            RepositoryEditorsFactory factory = new RepositoryEditorsFactory(application, null);
            IModelColumn status = ((IModelListView)application.Model.Views["WorkItem_ListView"]).Columns["Status"];

            RepositoryItemEnumEdit item = (RepositoryItemEnumEdit)factory.CreateRepositoryItem(false, status, typeof(WorkItem));
            Assert.Equal(Enum.GetValues(typeof(WorkStatus)).Cast<object>(), item.Items.Cast<ImageComboBoxItem>().Select(i => i.Value));
            // The criteria editor edits no cell, so the text editor registered for its member's type does.
            IModelColumn criteria = ((IModelListView)application.Model.Views["WorkFilter_ListView"]).Columns["Criteria"];
            Assert.IsType<RepositoryItemTextEdit>(factory.CreateRepositoryItem(false, criteria, typeof(WorkFilter)));
        }

        [Fact]
        public void FilterColumnFallsBackToEditorsByTypeWhereTheFactoryGivesNone() {
            WorkFilter filter = new WorkFilter { DataType = typeof(WorkItem) };
            ITypeInfo filterInfo = XafTypesInfo.Instance.FindTypeInfo(typeof(WorkFilter));
            ITypeInfo workItemInfo = XafTypesInfo.Instance.FindTypeInfo(typeof(WorkItem));
            Func<XafApplication, string, RepositoryItem> editor = (application, member) => {
                CriteriaEditorHelper helper = new CriteriaEditorHelper(application, null, filterInfo.FindMember("Criteria"), filterInfo) { Owner = filter };
                return new MemberInfoFilterColumn(workItemInfo.FindMember(member), helper, new RepositoryEditorsFactory(application, null)).ColumnEditor;
            };

            Assert.IsType<RepositoryItemCheckEdit>(editor(null, "Urgent"));
            Assert.IsType<RepositoryItemDateEdit>(editor(null, "Due"));
            Assert.IsType<RepositoryItemTextEdit>(editor(null, "Status"));
            WinApplication withEditors = SetUp();
            Assert.IsType<RepositoryItemEnumEdit>(editor(withEditors, "Status"));
            Assert.IsType<RepositoryItemTextEdit>(editor(withEditors, "Note"));
            Assert.IsType<RepositoryItemTextEdit>(editor(withEditors, "Subtasks"));
        }

        [Fact]
        public void AListViewsFindPanelFollowsItsClassInTheModelDifferences() {
            WinApplication application = SetUp();
            Assert.True(((IModelClassShowFindPanel)application.Model.BOModel["Tests.Win.WorkItem"]).DefaultListViewShowFindPanel);
            Assert.True(((IModelListViewShowFindPanel)application.Model.Views["WorkItem_ListView"]).ShowFindPanel);
        }
    }
}
