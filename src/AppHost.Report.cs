internal sealed partial class AppHost
{
    public override DeviceReport CreateReport(ConfigSource range, ServiceProfile functions)
    {
        // Each call builds a new registrar over the given range and functions; none is reused.
        return new ServiceRegistrar(this, range, functions);
    }

    private sealed partial class ServiceRegistrar
    {
        public override EntityBase GetButtonSettings()
        {
            return slots;
        }

        public override ChannelCollection GetAddressBook()
        {
            return keyedValue;
        }
    }
}
