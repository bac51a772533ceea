internal sealed partial class ServiceHost
{
    public override DeviceReport CreateReport(ConfigSource range, ServiceProfile functions)
    {
        // Each call returns a new builder over the given range and functions.
        return new ServiceBuilder(this, range, functions);
    }

    private sealed partial class ServiceBuilder
    {
        public override EntityBase GetButtonSettings()
        {
            // LabelTable reads the one-touch handlers from this and looks up call items in
            // GetAddressBook.
            return tableBuffers;
        }

        public override ChannelCollection GetAddressBook()
        {
            return namedLimit;
        }
    }
}
