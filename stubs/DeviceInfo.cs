// Stand-in for the radio maker's BFDX.IO.USB library: the identity of a USB device.
using System;

namespace BFDX.IO.USB
{
    public class DeviceInfo
    {
        public Guid ClassGuid { get; set; }

        public Guid InterfaceClassGuid { get; set; }

        public string DeviceID { get; set; }
    }
}
