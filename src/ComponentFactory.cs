/// <summary>
/// A class to access factory functions. Derived classes may override the definitions they need to modify.
/// </summary>
public abstract class ComponentFactory {
	/// <summary>
	/// Supplies one virtual method per component type, so a derived factory can replace how a
	/// single component is built while keeping the rest. In this base class each call ends in a new
	/// object made by a parameterless constructor, and nothing is cached between calls. ItemEditor
	/// gets its AccessPolicy through CreateAccessPolicy on the factory its AppContext returns.
	/// </summary>
	public virtual Session CreateSession() {
		return new Session();
	}
	public virtual PageRecord CreatePageRecord() {
		// Delegates to CreatePage, so a subclass overriding CreatePage also changes what this
		// returns.
		return CreatePage();
	}
	/// <summary>
	/// Unlike CreatePageRecord, this builds the record directly, so overriding CreatePage does not
	/// reach it; the same holds for CreateRecord.
	/// </summary>
	public virtual PageRecord CreatePageEntry() {
		return new PageRecord();
	}
	public virtual PageRecord CreateRecord() {
		return new PageRecord();
	}
	public virtual FeatureFlags2 CreateDocument() {
		// Callers receive the object typed as FeatureFlags2, not as Document.
		return new Document();
	}
	public virtual PageRecord CreatePage() {
		return new PageRecord();
	}
	public virtual CapabilityBase CreateCapability() {
		return new CapabilityBase();
	}
	public virtual Journal CreateJournal() {
		return new Journal();
	}
	public virtual SettingsBase2 CreateSettings() {
		return new SettingsBase2();
	}
	public virtual LockFactory CreateLockFactory() {
		return new LockFactory();
	}
	public virtual FeatureFlags3 CreateFeatureFlags3() {
		return new FeatureFlags3();
	}
	public virtual AnalogOptions CreateAnalogOptions() {
		return new AnalogOptions();
	}
	public virtual DigitalOptions CreateDigitalOptions() {
		return new DigitalOptions();
	}
	public virtual Measure CreateMeasure() {
		return new Measure();
	}
	public virtual ICounterRules CreateCounterRules() {
		return new ICounterRules();
	}
	public virtual HashAlgo CreateHashAlgo() {
		return new HashAlgo();
	}
	public virtual IProductRules CreateProductRules() {
		return new IProductRules();
	}
	public virtual Codec CreateCodec() {
		return new Codec();
	}
	public virtual IQueueRules CreateQueueRules() {
		return new IQueueRules();
	}
	public virtual IBatchRules CreateBatchRules() {
		return new IBatchRules();
	}
	public virtual Dispatcher CreateDispatcher() {
		return new Dispatcher();
	}
	public virtual AccessPolicy CreateAccessPolicy() {
		return new AccessPolicy();
	}
	public virtual IGaugeRules CreateGaugeRules() {
		return new IGaugeRules();
	}
	public virtual IValveRules CreateValveRules() {
		return new IValveRules();
	}
	public virtual Backlog CreateBacklog() {
		return new Backlog();
	}
	public virtual Group2 CreateGroup2() {
		return new Group2();
	}
	public virtual ITankRules CreateTankRules() {
		return new ITankRules();
	}
	public virtual Source CreateSource() {
		return new Source();
	}
	public virtual Adapter CreateAdapter() {
		return new Adapter();
	}
	public virtual Arena CreateArena() {
		return new Arena();
	}
	public virtual FeatureFlags CreateFeatureFlags() {
		return new FeatureFlags();
	}
	public virtual IShipmentRules CreateShipmentRules() {
		return new IShipmentRules();
	}
	public virtual ISectionRules CreateSectionRules() {
		return new ISectionRules();
	}
	public virtual OptionFlags CreateOptionFlags() {
		return new OptionFlags();
	}
}
