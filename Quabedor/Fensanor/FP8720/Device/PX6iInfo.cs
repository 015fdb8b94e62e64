/*
 * Describes the newer-firmware variant of this model: a firmware pattern and factories that build
 * the FP8720 device.
 */
using Quabedor.Shared;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.UserInterface;

namespace Quabedor.Fensanor.FP8720.Device
{
	public class PX6iInfo : Quabedor.Fensanor.FP8710.Device.PX6iInfo
	{
    public PX6iInfo()
    {}
    
		#region IDeviceInfo Members

		public override string GetFirmware()
    {
      // A verbatim regular expression; \s+ lets one or more whitespace characters separate the
      // word and the number.
      return @"Fingerprint\s+8.72.0";
    }
    public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
    {
      // The deviceInfo argument is unused; both overloads pass this object to the device they
      // create.
      return new Quabedor.Fensanor.FP8720.Device.PX6i(dataPath, this);
    }

		public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
    {
      return new Quabedor.Fensanor.FP8720.Device.PX6i(dataPath, this, connectionInfo);
    }

    public override object GetObject()
    {
      return this;
    }

    #endregion //IDeviceInfo Members
  }
}
