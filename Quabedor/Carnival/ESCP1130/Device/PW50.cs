/*
 * Defines the PW50 device and its info object with the same structure as the PB50 pair. PW50Info
 * creates PW50 devices bound to itself. Each device builds its option and configuration sets from
 * PW50OptionSet, which applies the PB50 parameter handling under the PW50 model name.
 */
using System;
using System.Resources;

using Quabedor.ESCP.Core.Configuration.Option;
using Quabedor.ESCP.Core.Configuration.Parameter;
using Quabedor.ESCP.Core.Configuration;
using Quabedor.CarnivalX.ESCP1121.Configuration.Option;
using Quabedor.Carnival.ESCP1130.Configuration.Option;
using Quabedor.Shared;

namespace Quabedor.Carnival.ESCP1130.Device
{
    public class PW50 : Quabedor.CarnivalX.ESCP1121.Device.PW50
    {
        public PW50(String workingDirectory, IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
        }

        public PW50(String workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }

        protected override OptionSetBase CreateOptionSet()
        {
            // This returns the option set without assigning DeviceInfo, while CreateConfigSet does
            // assign it.
            return new Quabedor.Carnival.ESCP1130.Configuration.Option.PW50OptionSet();
        }

        protected override Configset CreateConfigSet(String key)
        {
            // Each call creates a new option set and an empty ParameterCol, then pairs them under
            // the given key.
            Quabedor.Carnival.ESCP1130.Configuration.Option.PW50OptionSet xOptionSet = new Quabedor.Carnival.ESCP1130.Configuration.Option.PW50OptionSet();
            xOptionSet.DeviceInfo = this.DeviceInfo;

            ParameterCol xParameterCol = new ParameterCol();
            return new Configset(key, xOptionSet, xParameterCol);
        }
    }

    public class PW50Info : Quabedor.CarnivalX.ESCP1121.Device.PW50Info
    {
        public PW50Info()
            : base()
        {
        }

        public override String GetFirmware()
        {
            // Returns the same string as PB50Info.GetFirmware.
            return "ESC/P\\s+11.3.0";
        }

        public override IDevice CreateDevice(String dataPath, IDeviceInfo deviceInfo)
        {
            // Passes this rather than the deviceInfo argument, so the device is tied to the info
            // object that created it.
            return new PW50(dataPath, this);
        }

        public override IDevice CreateDevice(String dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PW50(dataPath, this, connectionInfo);
        }

        // registry用にデフォルト値を返します
        public override Object GetObject()
        {
            // Returns the instance itself rather than a new object.
            return this;
        }
    }

}
