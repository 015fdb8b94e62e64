/*
 * Describes the FP1060 variant of PD42: it reports the FP1060 firmware pattern and builds FP1060
 * PD42 devices, passing itself in as their device info.
 */
using System;

using Quabedor.Fingerprint.Core;
using Quabedor.Shared;

namespace Quabedor.Delta.FP1060.Device
{
    public class PD42Info : Quabedor.Delta.FP1010.Device.PD42Info
    {
        public PD42Info()
        {
        }

        public override String GetFirmware()
        {
            // Same pattern as PD41Info, so both device kinds match the same firmware text.
            return "Fingerprint\\s+10.6.0";
        }

        public override Quabedor.Shared.IDevice CreateDevice(String dataPath, IDeviceInfo deviceInfo)
        {
            return new PD42(dataPath, this);
        }

        public override Quabedor.Shared.IDevice CreateDevice(String dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PD42(dataPath, this, connectionInfo);
        }
    }
}
