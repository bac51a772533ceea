internal sealed partial class AppHost
{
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
