internal sealed partial class SessionHost
{
    private sealed partial class SessionSetup
    {
        public override EntityBase GetButtonSettings()
        {
            return profileGrid;
        }

        public override ChannelCollection GetAddressBook()
        {
            return channelBinding;
        }
    }
}
