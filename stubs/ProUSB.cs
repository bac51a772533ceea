// Stand-in for the radio maker's BFDX.IO.USB library: the USB link to a radio. There is no USB
// device behind it but the in-process radio of StandInRadio.cs; every ProUSB talks to
// StandInRadio.Current.
using System;
using System.Windows.Forms;

namespace BFDX.IO.USB
{
    public class ProUSB : IDisposable
    {
        private bool disposed;

        /// <summary>Opens the device described by info; the report length and the last two arguments are not used by the stand-in.</summary>
        public ProUSB(IntPtr handle, DeviceInfo info, int reportLength, int option, bool flag)
        {
        }

        /// <summary>Raised when Windows reports a device change (WM_DEVICECHANGE) to UsbWndProc.</summary>
        public event EventHandler DeviceChange;

        /// <summary>Whether the device is open and the radio connected; false for null.</summary>
        public static bool Validation(ProUSB device)
        {
            return device != null && !device.disposed && StandInRadio.Current.Connected;
        }

        /// <summary>Sends one message.</summary>
        public bool Transmit(byte[] data)
        {
            if (!Validation(this))
            {
                return false;
            }
            StandInRadio.Current.Take(data);
            return true;
        }

        /// <summary>Receives exactly count bytes into a new buffer; false when the radio sends none in time.</summary>
        public bool Receive(ref byte[] buffer, int count)
        {
            buffer = Validation(this) ? StandInRadio.Current.Give(count) : null;
            return buffer != null;
        }

        /// <summary>Receives one whole message, of the length the radio sent.</summary>
        public bool Receive(ref byte[] buffer)
        {
            return Receive(ref buffer, -1);
        }

        /// <summary>Drops what the radio has sent and nobody has read.</summary>
        public void ResetPipe()
        {
            StandInRadio.Current.ClearReplies();
        }

        public void UsbWndProc(ref Message m)
        {
            if (m.Msg == 0x219 && DeviceChange != null)
            {
                DeviceChange(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            disposed = true;
        }
    }
}
