/// <summary>What UsbLoginForm does with the radio: read its configuration or write one to it.</summary>
public enum ConnectionMode
{
    Read,
    Write
}
