using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxTreeList {
	/// <summary>
	/// Base of the tree list's settings groups, owned by the tree list they lay out.
	/// </summary>
	public abstract class TreeListSettingsBase : PropertiesBase {
		protected TreeListSettingsBase(ASPxTreeList treeList)
			: base(treeList) {
		}
		protected ASPxTreeList TreeList {
			get { return (ASPxTreeList)Owner; }
		}
		protected void LayoutChanged() {
			Changed();
		}
	}
}
