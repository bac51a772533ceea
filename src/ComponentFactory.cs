/// <summary>
/// A class to access factory functions. Derived classes may override the definitions they need to modify.
/// </summary>
public abstract class ComponentFactory {
	/// <summary>
	/// Each method returns a fresh instance on every call; override only the ones whose product
	/// must differ.
	/// </summary>
	public virtual Session CreateSession() {
		return new Session();
	}
	public virtual PageRecord CreatePageRecord() {
		return new PageRecord();
	}
	/// <summary>
	/// All three record methods build the same PageRecord type by default.
	/// </summary>
	public virtual PageRecord CreatePageEntry() {
		return new PageRecord();
	}
	public virtual PageRecord CreateRecord() {
		return new PageRecord();
	}
	public virtual Document CreateDocument() {
		return new Document();
	}
}
