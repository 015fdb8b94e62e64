/*
 * Specializes the inherited PW50 device so that the option sets it creates are PW50OptionSet
 * instances. Both constructors only pass their arguments on to the base type, so every other
 * behaviour is inherited.
 */
namespace Quabedor.Carnival.ESCP1130
{
    using Quabedor.ESCP.Core.Configuration;
    using Quabedor.ESCP.Core.Configuration.Option;
    using Quabedor.ESCP.Core.Configuration.Parameter;
    using Quabedor.Carnival.ESCP1130.Configuration.Option;
    using Quabedor.Shared;

    public class PW50 : Quabedor.CarnivalX.ESCP1121.Device.PW50
    {
        public PW50(string workingDirectory, IDeviceInfo deviceInfo) : base(workingDirectory, deviceInfo)
        {
        }

        public PW50(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }

        protected override Quabedor.ESCP.Core.Configuration.Option.OptionSetBase CreateOptionSet()
        {
            // Returned bare, with no DeviceInfo assigned, in contrast to CreateConfigSet.
            return new PW50OptionSet();
        }

        protected override Quabedor.ESCP.Core.Configuration.Configset CreateConfigSet(string key)
        {
            // DeviceInfo comes from the base property, tying the option set to this device.
            PW50OptionSet option = new PW50OptionSet {
                DeviceInfo = base.DeviceInfo
            };
            // A fresh ParameterCol is built on each call, so each Configset holds its own
            // collection.
            ParameterCol col = new ParameterCol();
            return new Quabedor.ESCP.Core.Configuration.Configset(key, option, col);
        }
    }
}
