internal sealed partial class SessionHost
{
    public override DeviceReport CreateReport(ConfigSource range, ServiceProfile functions)
    {
        // The model from the registrar's metadata is also passed to the setup.
        return new SessionSetup(this, GetRegistrar().GetMetadata().GetModel(), range, functions);
    }

    private sealed partial class SessionSetup
    {
        public override EntityBase GetButtonSettings()
        {
            // Serves as the button settings from which LabelTable reads its one-touch handlers.
            return profileGrid;
        }

        public override ChannelCollection GetAddressBook()
        {
            return channelBinding;
        }
    }
}
