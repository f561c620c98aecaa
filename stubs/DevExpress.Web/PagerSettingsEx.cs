// Stand-in for the web pager's settings base: where the pager stands, reported to the owner
// when it changes.
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxPager {
	public class PagerSettingsEx : PropertiesBase {
		public PagerSettingsEx(IPropertiesOwner owner) : base(owner) { }

		public virtual PagerPosition Position {
			get { return (PagerPosition)GetEnumProperty("Position", PagerPosition.Top); }
			set {
				SetEnumProperty("Position", PagerPosition.Top, value);
				Changed();
			}
		}
	}
}
