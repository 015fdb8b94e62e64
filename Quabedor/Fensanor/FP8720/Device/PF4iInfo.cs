/*
 * Describes the newer-firmware variant of this model: a firmware pattern plus factories that
 * create the FP8720 device.
 */
using Quabedor.Shared;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.UserInterface;

namespace Quabedor.Fensanor.FP8720.Device
{
	public class PF4iInfo : Quabedor.Fensanor.FP8710.Device.PF4iInfo
	{
    public PF4iInfo()
    {}
    
		#region IDeviceInfo Members

		public override string GetFirmware()
    {
      // A verbatim regular expression; \s+ allows one or more whitespace characters between the
      // word and the number.
      return @"Fingerprint\s+8.72.0";
    }
    public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
    {
      // The passed deviceInfo goes unused; both overloads give the new device this object instead.
      return new Quabedor.Fensanor.FP8720.Device.PF4i(dataPath, this);
    }

		public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
    {
      return new Quabedor.Fensanor.FP8720.Device.PF4i(dataPath, this, connectionInfo);
    }

    public override object GetObject()
    {
      return this;
    }

    #endregion //IDeviceInfo Members
  }
}
