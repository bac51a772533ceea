internal sealed partial class ServiceHost
{
    private sealed partial class ServiceBuilder
    {
        public override EntityBase GetButtonSettings()
        {
            return tableBuffers;
        }

        public override ChannelCollection GetAddressBook()
        {
            return namedLimit;
        }
    }
}
