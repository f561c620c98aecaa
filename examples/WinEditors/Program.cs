using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;

// Does the WinForms application's part for the part's editors: an application with its model
// options, its business classes, its model (Model.xafml) and the part's editors registered for
// enums and text. It shows a task's and a task filter's detail views in a window and, as a user
// would, picks a task's status in the enum combo, builds criteria in the filter control (adds a
// condition, picks its column in the model browser and its value in the in-place combo) and in
// the popup criteria editor's dialog; it prints the options, each result and the tasks that the
// criteria fit.
//   xvfb-run -a mono WinEditorsExample.exe
namespace WinEditorsExample {
    class Program {
        [STAThread]
        static int Main() {
            WinApplication application = new WinApplication();
            application.Modules.Add(new WinOptionsModule());
            application.BusinessClassAssemblies.Add(typeof(Task).Assembly);
            application.EditorDescriptors.Add(new PropertyEditorDescriptor(typeof(Enum), typeof(EnumPropertyEditor), true));
            application.EditorDescriptors.Add(new PropertyEditorDescriptor(typeof(string), typeof(StringPropertyEditor), true));
            application.ModelDifferences = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Model.xafml"));
            application.Setup();
            IModelOptionsWin options = (IModelOptionsWin)application.Model.Options;
            Console.WriteLine("Options: form style {0}, UI {1}, messaging {2}", options.FormStyle, options.UIType, options.Messaging);

            Task[] tasks = {
                new Task { Id = 1, Subject = "Write report", Status = TaskStatus.NotStarted },
                new Task { Id = 2, Subject = "Review code", Status = TaskStatus.InProgress, Urgent = true },
                new Task { Id = 3, Subject = "Plan release", Status = TaskStatus.Completed },
            };
            TaskFilter filter = new TaskFilter { DataType = typeof(Task) };
            CollectionObjectSpace objectSpace = new CollectionObjectSpace(tasks.Concat<object>(new[] { filter }));
            DetailView taskView = application.CreateDetailView(objectSpace, "Task_DetailView", tasks[0]);
            DetailView filterView = application.CreateDetailView(objectSpace, "TaskFilter_DetailView", filter);
            Form form = new Form { Text = "WinEditors example", Width = 640, Height = 480 };
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            split.Panel1.Controls.Add((Control)taskView.CreateControls());
            split.Panel2.Controls.Add((Control)filterView.CreateControls());
            form.Controls.Add(split);
            form.Shown += (sender, e) => form.BeginInvoke(new Action(() => {
                EditAsAUser(form, taskView, filterView, tasks, filter);
                form.Close();
            }));
            Application.Run(form);
            return 0;
        }

        static void EditAsAUser(Form form, DetailView taskView, DetailView filterView, Task[] tasks, TaskFilter filter) {
            ComboBoxEdit combo = ((EnumPropertyEditor)taskView.Items.Single(item => item.Id == "Status")).Control;
            Console.WriteLine("Status choices: {0} ({1} with an image)", string.Join(", ", combo.Items.Cast<object>()),
                combo.Properties.Items.Cast<ImageComboBoxItem>().Count(item => item.ImageIndex >= 0));
            ((ComboBox)combo).SelectedIndex = 1;
            Console.WriteLine("Status of '{0}' picked in the combo: {1}", tasks[0].Subject, tasks[0].Status);

            XafFilterTreeControl tree = ((CriteriaPropertyEditor)filterView.Items.Single(item => item.Id == "Criteria")).Control.FilterControl;
            tree.FocusInfo = new FilterControlFocusInfo(tree.RootNode, 1);
            tree.ShowElementMenu();
            ClauseNode condition = (ClauseNode)tree.RootNode.SubNodes[0];
            tree.FocusInfo = new FilterControlFocusInfo(condition, 0);
            AnswerDialog(form, dialog => {
                TreeView members = dialog.Controls.OfType<TreeView>().Single();
                members.SelectedNode = members.Nodes.Cast<TreeNode>().Single(node => node.Text == "Status");
                dialog.DialogResult = DialogResult.OK;
            });
            tree.ShowElementMenu();
            tree.FocusInfo = new FilterControlFocusInfo(condition, 2);
            tree.ShowElementMenu();
            ((ComboBox)tree.ActiveEditor.InnerEditor).SelectedIndex = 1;
            tree.CloseActiveEditor();
            Console.WriteLine("Criteria built in the filter control: {0}", filter.Criteria);
            PrintFitting(tasks, filter.Criteria);

            PopupCriteriaEdit popup = (PopupCriteriaEdit)((PopupCriteriaPropertyEditor)filterView.Items.Single(item => item.Id == "Highlight")).Control;
            AnswerDialog(form, dialog => {
                XafFilterTreeControl popupTree = dialog.Controls.OfType<XafFilterControl>().Single().FilterControl;
                popupTree.FocusInfo = new FilterControlFocusInfo(popupTree.RootNode, 1);
                popupTree.ShowElementMenu();
                popupTree.ShowElementMenu();
                popupTree.ActiveEditor.EditValue = "Plan release";
                popupTree.CloseActiveEditor();
                dialog.DialogResult = DialogResult.OK;
            });
            popup.ShowPopup();
            Console.WriteLine("Criteria built in the popup criteria editor: {0}", filter.Highlight);
            PrintFitting(tasks, filter.Highlight);
        }

        // Answers the next dialog that opens, as a user would.
        static void AnswerDialog(Form main, Action<Form> answer) {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) => {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open != main && open.Visible);
                if (dialog != null) {
                    timer.Dispose();
                    answer(dialog);
                }
            };
            timer.Start();
        }

        static void PrintFitting(Task[] tasks, string criteria) {
            ExpressionEvaluator evaluator = new ExpressionEvaluator(new EvaluatorContextDescriptorDefault(typeof(Task)), CriteriaOperator.Parse(criteria));
            Console.WriteLine("  fit: {0}", string.Join(", ", tasks.Where(evaluator.Fit).Select(task => task.Subject)));
        }
    }

    public enum TaskStatus {
        NotStarted,
        InProgress,
        [ImageName("State_Task_Completed")]
        Completed
    }

    [DefaultProperty("Subject")]
    public class Task {
        [Key]
        public int Id { get; set; }
        public string Subject { get; set; }
        public TaskStatus Status { get; set; }
        public bool Urgent { get; set; }
    }

    public class TaskFilter {
        public Type DataType { get; set; }
        [CriteriaOptions("DataType")]
        public string Criteria { get; set; }
        [CriteriaOptions("DataType")]
        public string Highlight { get; set; }
    }

    public class WinOptionsModule : ModuleBase {
        public override void ExtendModelInterfaces(ModelInterfaceExtenders extenders) {
            extenders.Add<IModelOptions, IModelOptionsWin>();
        }
    }
}
