/*
 * Holds what discovery learned about one device type on one host: the address, the device type
 * object, an alias flag and the evaluations gathered from each reply. The discoverer creates one
 * record per address and device type on the first matching required reply. It then appends
 * evaluations as later replies arrive.
 */
using Quabedor.Shared;

namespace Quabedor.Discovery
{
	/// <summary>
	/// Container class used to hold information about found devices
	/// </summary>
	public class DeviceFoundInfo
	{
		IDeviceInfo _device;
		bool _alias;
		string _ipAddress = "";

		/// <summary>
		/// Initializes a new instance of the DeviceFoundInfo class
		/// </summary>
		/// <param name="ipAddress">The ip address of the host the device was found on</param>
		/// <param name="device">The device that was found</param>
		public DeviceFoundInfo(string ipAddress, IDeviceInfo device)
		{
			_device = device;
			_ipAddress = ipAddress;
		}

		/// <summary>
		/// Initializes a new instance of the DeviceFoundInfo class
		/// </summary>
		/// <param name="ipAddress">The ip address of the host the device was found on</param>
		/// <param name="device">The device that was found</param>
		/// <param name="alias">True if the device found is an alias</param>
		public DeviceFoundInfo(string ipAddress, IDeviceInfo device, bool alias) : this(ipAddress, device)
		{
			_alias = alias;
		}

		/// <summary>
		/// Gets the ip address of the host the device was found on
		/// </summary>
		public string IpAddress
		{
			get{return _ipAddress;}
		}
		/// <summary>
		/// Gets the device
		/// </summary>
		public IDeviceInfo Device
		{
			get{return _device;}
		}
		/// <summary>
		/// Created along with the record and never replaced, so callers holding the collection see
		/// evaluations added later.
		/// </summary>
		EvaluationCol _evaluations = new EvaluationCol();
		/// <summary>
		/// Gets the evaluations performed against the device found
		/// </summary>
		public EvaluationCol Evaluations
		{
			get{return _evaluations;}
		}
		/// <summary>
		/// Gets a value indicating if this device is an alias
		/// </summary>
		public bool Alias
		{
			get{return _alias;}
		}
	}
}
