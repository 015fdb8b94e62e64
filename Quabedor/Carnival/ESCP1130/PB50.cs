/*
 * Specializes the inherited PB50 device so that the option sets it creates are PB50OptionSet
 * instances. Both constructors only forward their arguments to the base type, so all other device
 * behaviour is inherited.
 */
namespace Quabedor.Carnival.ESCP1130
{
    using Quabedor.ESCP.Core.Configuration;
    using Quabedor.ESCP.Core.Configuration.Option;
    using Quabedor.ESCP.Core.Configuration.Parameter;
    using Quabedor.Carnival.ESCP1130.Configuration.Option;
    using Quabedor.Shared;

    public class PB50 : Quabedor.CarnivalX.ESCP1121.Device.PB50
    {
        public PB50(string workingDirectory, IDeviceInfo deviceInfo) : base(workingDirectory, deviceInfo)
        {
        }

        public PB50(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo) : base(workingDirectory, deviceInfo, connectionInfo)
        {
        }

        protected override Quabedor.ESCP.Core.Configuration.Option.OptionSetBase CreateOptionSet()
        {
            // Returned without DeviceInfo set, unlike the option set built in CreateConfigSet.
            return new PB50OptionSet();
        }

        protected override Quabedor.ESCP.Core.Configuration.Configset CreateConfigSet(string key)
        {
            // The option set gets the device's DeviceInfo before the config set wraps it.
            PB50OptionSet option = new PB50OptionSet {
                DeviceInfo = base.DeviceInfo
            };
            // A new ParameterCol is made on each call, so config sets never share one parameter
            // collection.
            ParameterCol col = new ParameterCol();
            return new Quabedor.ESCP.Core.Configuration.Configset(key, option, col);
        }
    }
}
