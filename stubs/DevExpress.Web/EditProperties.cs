// Stand-in for the web editors' settings classes that the tree list's columns create: each is
// a settings group with an optional owner, as its column builds it.
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxEditors {
	public abstract class EditPropertiesBase : PropertiesBase {
		protected EditPropertiesBase() { }
		protected EditPropertiesBase(IPropertiesOwner owner) : base(owner) { }
	}
	public class HyperLinkProperties : EditPropertiesBase {
		public HyperLinkProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public class ComboBoxProperties : EditPropertiesBase {
		public ComboBoxProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public class ButtonEditProperties : EditPropertiesBase {
		public ButtonEditProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public class DropDownEditProperties : EditPropertiesBase {
		public DropDownEditProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public class ProgressBarProperties : EditPropertiesBase { }
	public class ColorEditProperties : EditPropertiesBase { }
	public class BinaryImageEditProperties : EditPropertiesBase { }
	public class ImageEditProperties : EditPropertiesBase { }
	public class TimeEditProperties : EditPropertiesBase { }
}
