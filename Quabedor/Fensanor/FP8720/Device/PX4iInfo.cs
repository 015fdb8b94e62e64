/*
 * Describes the newer-firmware variant of this model with a firmware pattern and factories
 * producing the FP8720 device.
 */
using Quabedor.Shared;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.UserInterface;

namespace Quabedor.Fensanor.FP8720.Device
{
	public class PX4iInfo : Quabedor.Fensanor.FP8710.Device.PX4iInfo
	{
    public PX4iInfo()
    {}
    
		#region IDeviceInfo Members

		public override string GetFirmware()
    {
      // A verbatim regular expression; \s+ accepts one or more whitespace characters between the
      // word and the number.
      return @"Fingerprint\s+8.72.0";
    }
    public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
    {
      // The deviceInfo argument is ignored here; both overloads give the device this object.
      return new Quabedor.Fensanor.FP8720.Device.PX4i(dataPath, this);
    }

		public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
    {
      return new Quabedor.Fensanor.FP8720.Device.PX4i(dataPath, this, connectionInfo);
    }

    public override object GetObject()
    {
      return this;
    }

    #endregion //IDeviceInfo Members
  }
}
