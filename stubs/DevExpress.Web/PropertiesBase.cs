// Stand-in for the web library's settings base: a group of properties that reports each change
// to its owner, copies itself with Assign and takes part in its owner's view state.
namespace DevExpress.Web.ASPxClasses {
	public interface IPropertiesOwner {
		void Changed(PropertiesBase properties);
	}

	public abstract class PropertiesBase : StateManager {
		readonly IPropertiesOwner owner;

		protected PropertiesBase() : this(null) { }
		protected PropertiesBase(IPropertiesOwner owner) {
			this.owner = owner;
		}
		public IPropertiesOwner Owner { get { return owner; } }

		public virtual void Assign(PropertiesBase source) { }
		protected void Changed() {
			if(owner != null) owner.Changed(this);
		}
	}
}
