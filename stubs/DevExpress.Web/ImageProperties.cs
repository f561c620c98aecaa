// Stand-in for the web library's image settings: the image's URL, reported to the owner when it
// changes, copied by Assign and kept in view state.
namespace DevExpress.Web.ASPxClasses {
	public class ImageProperties : PropertiesBase {
		public ImageProperties(IPropertiesOwner owner) : base(owner) { }

		public string Url {
			get { return GetStringProperty("Url", string.Empty); }
			set {
				if(value == Url) return;
				SetStringProperty("Url", string.Empty, value);
				Changed();
			}
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			ImageProperties image = source as ImageProperties;
			if(image != null) Url = image.Url;
		}
	}
}
