// Stands in for the WinForms framework's model browser: a dialog that lists a type's members as a
// tree (under a member of a class type, that type's members), from which the user picks one; the
// adapter says which members are listed: the visible ones, lists only when ShowCollection is set.
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Utils;

namespace DevExpress.ExpressApp.Win.Core {
    public class ModelBrowserAdapter {
        /// <summary>
        /// The type whose members the browser starts from.
        /// </summary>
        public object RootValue { get; set; }
        public bool ShowCollection { get; set; }
        /// <summary>
        /// The members listed under a type (or under a member: those of its type).
        /// </summary>
        public IEnumerable GetChildren(object value) {
            ITypeInfo typeInfo = value as ITypeInfo ?? (value as IMemberInfo)?.MemberTypeInfo;
            return typeInfo == null ? (IEnumerable)new IMemberInfo[0] : typeInfo.Members.Where(member => member.IsVisible && (ShowCollection || !member.IsList)).ToList();
        }
    }
    public class ModelBrowser {
        readonly ModelBrowserAdapter adapter;
        public ModelBrowser(Type type) {
            adapter = new ModelBrowserAdapter { RootValue = XafTypesInfo.Instance.FindTypeInfo(type) };
        }
        /// <summary>
        /// The path of the member picked: "Customer.Name".
        /// </summary>
        public string SelectedMember { get; private set; }
        public bool ShowDialog() {
            using(Form form = new Form { Text = "Select a member", Width = 300, Height = 400, StartPosition = FormStartPosition.CenterParent })
            using(TreeView tree = new TreeView { Dock = DockStyle.Fill }) {
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                string selected = null;
                AddNodes(tree.Nodes, adapter.RootValue, "");
                tree.AfterSelect += (sender, e) => selected = ((Tuple<IMemberInfo, string>)e.Node.Tag).Item2;
                tree.BeforeExpand += (sender, e) => {
                    if(e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null) {
                        e.Node.Nodes.Clear();
                        AddNodes(e.Node.Nodes, ((Tuple<IMemberInfo, string>)e.Node.Tag).Item1, ((Tuple<IMemberInfo, string>)e.Node.Tag).Item2 + ".");
                    }
                };
                tree.NodeMouseDoubleClick += (sender, e) => form.DialogResult = DialogResult.OK;
                form.Controls.Add(tree);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if(form.ShowDialog() != DialogResult.OK || selected == null)
                    return false;
                SelectedMember = selected;
                return true;
            }
        }
        /// <summary>
        /// A member of a class type other than text gets a placeholder child until it is expanded.
        /// </summary>
        void AddNodes(TreeNodeCollection nodes, object value, string prefix) {
            foreach(IMemberInfo member in adapter.GetChildren(value)) {
                TreeNode node = nodes.Add(CaptionHelper.ConvertCompoundName(member.Name));
                node.Tag = Tuple.Create(member, prefix + member.Name);
                if(member.MemberType.IsClass && member.MemberType != typeof(string) && !member.IsList)
                    node.Nodes.Add("...");
            }
        }
    }
}
