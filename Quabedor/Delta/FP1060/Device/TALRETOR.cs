/*
 * Adapts the FP1010 TALRETOR device to FP1060 firmware. Configuration goes through the FP1060
 * PD41OptionSet, which adds the wireless interface option and its WLAN parameter rules, and device
 * lookups use this code's own assembly. Constructors only forward to the base.
 */
using System;
using System.Reflection;

using Quabedor.Delta.FP1060.Option;
using Quabedor.Delta.FP1060;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Shared;

namespace Quabedor.Delta.FP1060.Device
{
    /// <summary>
    /// TALRETOR device for the FP1060 firmware, using the FP1060 option set.
    /// </summary>
    public class TALRETOR : Quabedor.Delta.FP1010.Device.TALRETOR
    {
        public TALRETOR(String workingDirectory, IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
        }

        public TALRETOR(String workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }

        protected override OptionSetBase CreateOptionSet()
        {
            // A PD41 option set is used here; PD41Info is what creates this device.
            return new PD41OptionSet();
        }

        protected override Configset CreateConfigSet(String key)
        {
            // A fresh option set per key carries this device's DeviceInfo, and the parameter
            // collection starts empty.
            PD41OptionSet optionSet = new PD41OptionSet();
            optionSet.DeviceInfo = DeviceInfo;

            ParameterCol parameterCol = new ParameterCol();

            return new Configset(key, optionSet, parameterCol);
        }

        protected override Assembly GetDeviceAssembly()
        {
            return Assembly.GetExecutingAssembly();
        }
    }
}
