/// <summary>What UsbLoginForm does with the radio: read its configuration or write one to it.</summary>
enum ConnectionMode
{
    Read,
    Write
}
