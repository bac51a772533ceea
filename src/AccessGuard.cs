using System.Windows.Forms;
using BFDX.IO.USB;

/// <summary>
/// Guards a radio transfer in UsbLoginForm. Its callers show only that it is asked before a
/// transfer starts (czs()) and again on the worker with the form and the device (czs(Form, ProUSB)).
/// </summary>
static class AccessGuard
{
    /// <summary>Whether a transfer may start; nothing in the program restricts it.</summary>
    public static bool czs()
    {
        return true;
    }

    /// <summary>Whether the transfer may go on: the device is still there.</summary>
    public static bool czs(Form form, ProUSB device)
    {
        return ProUSB.Validation(device);
    }
}
