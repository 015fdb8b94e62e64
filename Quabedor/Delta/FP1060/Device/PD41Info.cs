/*
 * Describes the FP1060 variant of the PD41 device: it reports the FP1060 firmware pattern and
 * builds TALRETOR devices, passing itself in as their device info.
 */
using System;

using Quabedor.Fingerprint.Core;
using Quabedor.Shared;

namespace Quabedor.Delta.FP1060.Device
{
    public class PD41Info : Quabedor.Delta.FP1010.Device.PD41Info
    {
        public PD41Info()
        {
        }

        public override String GetFirmware()
        {
            // Written in regex syntax, where \s+ allows any run of whitespace between the two
            // words.
            return "Fingerprint\\s+10.6.0";
        }

        public override Quabedor.Shared.IDevice CreateDevice(String dataPath, IDeviceInfo deviceInfo)
        {
            return new TALRETOR(dataPath, this);
        }

        public override Quabedor.Shared.IDevice CreateDevice(String dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new TALRETOR(dataPath, this, connectionInfo);
        }
    }
}
