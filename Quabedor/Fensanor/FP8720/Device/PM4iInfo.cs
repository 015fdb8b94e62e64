/*
 * Describes the newer-firmware variant of this model through a firmware pattern and factories for
 * the FP8720 device.
 */
using Quabedor.Shared;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.UserInterface;

namespace Quabedor.Fensanor.FP8720.Device
{
	public class PM4iInfo : Quabedor.Fensanor.FP8710.Device.PM4iInfo
	{
    public PM4iInfo()
    {}
    
		#region IDeviceInfo Members

		public override string GetFirmware()
    {
      // A verbatim regular expression; \s+ matches one or more whitespace characters between the
      // word and the number.
      return @"Fingerprint\s+8.72.0";
    }
    public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
    {
      // The deviceInfo parameter is not used; both overloads pass this object to the new device.
      return new Quabedor.Fensanor.FP8720.Device.PM4i(dataPath, this);
    }

		public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
    {
      return new Quabedor.Fensanor.FP8720.Device.PM4i(dataPath, this, connectionInfo);
    }

    public override object GetObject()
    {
      return this;
    }

    #endregion //IDeviceInfo Members
  }
}
