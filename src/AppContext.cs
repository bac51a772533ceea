using System;

/// <summary>
/// A configuration's context: the model it is for and the objects that hold its data.
/// Declared in the global namespace so that it wins over System.AppContext.
/// Each host overrides the accessors under its own spelling; every spelling leads to the same
/// object, so a caller may use any of them.
/// </summary>
public abstract class AppContext
{
    public virtual ComponentFactory GetFactory() { return GetComponentFactory(); }
    public virtual ComponentFactory GetComponentFactory() { return Registry; }
    public virtual ComponentFactory Registry { get { return null; } }

    public virtual CatalogBase GetCatalog() { return State; }
    public virtual CatalogBase State { get { return null; } }

    public virtual DeviceReport GetRegistrar() { return GetServiceBuilder(); }
    public virtual DeviceReport GetServiceBuilder() { return Pipeline; }
    public virtual DeviceReport Pipeline { get { return null; } set { } }
    public virtual void SetRegistrar(DeviceReport value) { SetServiceBuilder(value); }
    public virtual void SetServiceBuilder(DeviceReport value) { Pipeline = value; }

    public DeviceReport GetDataSet() { return GetRegistrar(); }
    public DeviceReport CementData() { return GetRegistrar(); }
    public DeviceReport GetProject() { return GetRegistrar(); }
    public DeviceReport GetSession() { return GetRegistrar(); }
    public DeviceReport Project() { return GetRegistrar(); }
    public DeviceReport get监控器() { return GetRegistrar(); }

    /// <summary>A new, empty report of this host's kind for the given band and functions, as a read fills it.</summary>
    public abstract DeviceReport CreateReport(ConfigSource range, ServiceProfile functions);

    /// <summary>Takes the report as the configuration's own; false when the host refuses a report of another kind.</summary>
    public bool Apply(DeviceReport report)
    {
        SetRegistrar(report);
        return GetRegistrar() == report;
    }

    public virtual OptionsBase GetOptions() { return Options; }
    public virtual OptionsBase Options { get { return null; } }

    /// <summary>
    /// Builds the context that a device needs: the primary and secondary catalog devices have
    /// hosts of their own, every other device is hosted by SessionHost. The model's metadata
    /// takes the given version.
    /// </summary>
    public static AppContext CreateContext(DeviceDescriptor device, ConfigSource range, ServiceProfile functions, bool initialize, Version version)
    {
        AppContext context;
        if (device == DeviceCatalog.GetPrimaryDevice())
        {
            context = new ServiceHost(range, functions, initialize);
        }
        else if (device == DeviceCatalog.GetSecondaryDevice())
        {
            context = new AppHost(range, functions, initialize);
        }
        else
        {
            context = new SessionHost(device, range, functions, initialize);
        }
        context.GetRegistrar().GetMetadata().SetVersion(version);
        return context;
    }
}
