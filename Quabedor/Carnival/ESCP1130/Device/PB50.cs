/*
 * Defines the PB50 device and its info object. PB50Info acts as the factory: CreateDevice builds a
 * PB50 bound to the info instance. The device then builds its option and configuration sets from
 * the PB50OptionSet in the option namespace, so that parameter handling applies to every
 * configuration this device creates.
 */
using System;
using System.Resources;

using Quabedor.ESCP.Core.Configuration.Option;
using Quabedor.ESCP.Core.Configuration.Parameter;
using Quabedor.ESCP.Core.Configuration;
using Quabedor.CarnivalX.ESCP1121.Configuration.Option;
using Quabedor.Carnival.ESCP1130.Configuration.Option;
using Quabedor.Carnival.ESCP1130.Device;
using Quabedor.Shared;

namespace Quabedor.Carnival.ESCP1130.Device
{
    public class PB50 : Quabedor.CarnivalX.ESCP1121.Device.PB50
    {
        /// <param name="deviceInfo">ESCP1130.PB50Info</param>
        public PB50(String workingDirectory, IDeviceInfo deviceInfo)
            : base(workingDirectory, deviceInfo)
        {
        }

        /// <param name="deviceInfo">ESCP1130.PB50Info</param>
        public PB50(String workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }

        protected override OptionSetBase CreateOptionSet()
        {
            // Unlike CreateConfigSet, this returns the option set without assigning DeviceInfo.
            return new Quabedor.Carnival.ESCP1130.Configuration.Option.PB50OptionSet();
        }

        protected override Configset CreateConfigSet(String key)
        {
            // Each call builds a new option set that carries this device's DeviceInfo, paired with
            // an empty ParameterCol. Configsets made under different keys therefore share no
            // parameter state.
            Quabedor.Carnival.ESCP1130.Configuration.Option.PB50OptionSet xOptionSet = new Quabedor.Carnival.ESCP1130.Configuration.Option.PB50OptionSet();
            xOptionSet.DeviceInfo = this.DeviceInfo;

            ParameterCol xParameterCol = new ParameterCol();
            return new Configset(key, xOptionSet, xParameterCol);
        }
    }

    public class PB50Info : Quabedor.CarnivalX.ESCP1121.Device.PB50Info
    {
        public PB50Info()
            : base()
        {
        }

        public override String GetFirmware()
        {
            return "ESC/P\\s+11.3.0";
        }

        public override IDevice CreateDevice(String dataPath, IDeviceInfo deviceInfo)
        {
            // The deviceInfo argument is not used; the new device always receives this info
            // instance.
            return new PB50(dataPath, this);
        }

        public override IDevice CreateDevice(String dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PB50(dataPath, this, connectionInfo);
        }

        // registry用にデフォルト値を返します
        public override Object GetObject()
        {
            return this;
        }

    }

}
