/*
 * Defines 8.70.1 firmware variants of the PX4i and PX6i printer classes by deriving from their
 * FP8700 counterparts and overriding only what differs. Each info class supplies a firmware
 * pattern and acts as a factory, building its device with itself as the device info. The PX6i
 * device swaps in a PX6iOptionSet for its options and configuration sets, and reports this
 * assembly to the base class.
 */
using Quabedor;
using Quabedor.Fensanor;
using Quabedor.Fensanor.FP8701;
using Quabedor.Fensanor.FP8701.Configuration.Option;
using Quabedor.Fensanor.FP8701.Device;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Shared;
using System.Reflection;


namespace Quabedor.Fensanor.FP8701
{
    namespace Device
    {

        public class PX4iInfo : FP8700.Device.PX4iInfo
        {
            public PX4iInfo()
            {
            }

            public override string GetFirmware()
            {
                // The pattern allows any run of whitespace between "Fingerprint" and the version
                // text.
                return @"Fingerprint\s+8.70.1";
            }

            public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
            {
                // The deviceInfo argument is not used; this info object is passed to the device
                // instead.
                return new PX4i(dataPath, this);
            }

            public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            {
                return new PX4i(dataPath, this, connectionInfo);
            }

            public override object GetObject()
            {
                // The info object returns itself.
                return this;
            }
        }

        public class PX6i : FP8700.Device.PX6i
        {
            public PX6i(string workingDirectory, IDeviceInfo deviceInfo)
                : base(workingDirectory, deviceInfo)
            {
            }

            public PX6i(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
                : base(workingDirectory, deviceInfo, connectionInfo)
            {
            }

            public override string IconName
            {
                get { return "PX6i"; }
            }

            protected override OptionSetBase CreateOptionSet()
            {
                return new PX6iOptionSet();
            }

            protected override Configset CreateConfigSet(string key)
            {
                // Unlike CreateOptionSet, this option set is given the device's DeviceInfo before
                // use.
                PX6iOptionSet opt = new PX6iOptionSet();
                opt.DeviceInfo = this.DeviceInfo;
                // Each configuration set starts with an empty parameter collection, and the key is
                // passed through unchanged.
                ParameterCol par = new ParameterCol();

                return new Configset(key, opt, par);
            }

            protected override System.Reflection.Assembly GetDeviceAssembly()
            {
                // Base-class code calling this gets the assembly that holds this class, not the
                // FP8700 one.
                return Assembly.GetExecutingAssembly();
            }
        }

        public class PX6iInfo : FP8700.Device.PX6iInfo
        {
            public PX6iInfo()
            {
            }

            public override string GetFirmware()
            {
                return @"Fingerprint\s+8.70.1";
            }

            public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
            {
                // As with PX4iInfo, the factory passes itself and ignores deviceInfo.
                return new PX6i(dataPath, this);
            }

            public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            {
                return new PX6i(dataPath, this, connectionInfo);
            }

            public override object GetObject()
            {
                return this;
            }
        }
    }
}
