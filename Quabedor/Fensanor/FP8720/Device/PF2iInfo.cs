/*
 * Identifies the newer-firmware model variant by a firmware pattern and creates the matching
 * FP8720 device.
 */
using Quabedor.Shared;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.UserInterface;

namespace Quabedor.Fensanor.FP8720.Device
{
	public class PF2iInfo : Quabedor.Fensanor.FP8710.Device.PF2iInfo
	{
    public PF2iInfo()
    {}
    
		#region IDeviceInfo Members

		public override string GetFirmware()
    {
      // Written as a verbatim regular expression; \s+ accepts one or more whitespace characters
      // between the word and the number.
      return @"Fingerprint\s+8.72.0";
    }
    public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
    {
      // The deviceInfo argument is ignored; both overloads hand this object to the new device.
      return new PF2i(dataPath, this);
    }

		public override IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
    {
      return new Quabedor.Fensanor.FP8720.Device.PF2i(dataPath, this, connectionInfo);
    }

    public override object GetObject()
    {
      return this;
    }

    #endregion //IDeviceInfo Members
  }
}
