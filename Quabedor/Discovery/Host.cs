/*
 * Groups the found-device records for one address with a flag marking whether that address has
 * already been reported. The discoverer sets Notified after raising OnDeviceFound and checks it
 * first, so each host is announced once per run.
 */
namespace Quabedor.Discovery
{
	/// <summary>
	/// Container object to hold information about a host and it's discovered devices
	/// </summary>
	public class Host
	{
		string _address = "";
		bool _notified = false;
		DeviceFoundInfoCol _deviceFoundInfoList = new DeviceFoundInfoCol();
		/// <summary>
		/// Creates a new instance of the Host class
		/// </summary>
		/// <param name="address">The ip address of the host</param>
		public Host(string address)
		{
			_address = address;
		}
		/// <summary>
		/// Gets the ip address of the host
		/// </summary>
		public string Address
		{
			get{return _address;}
		}
		/// <summary>
		/// Gets a list of the devices found on the host along with associated information
		/// </summary>
		public DeviceFoundInfoCol DeviceFoundInfoList
		{
			get{return _deviceFoundInfoList;}
		}
		
		/// <summary>
		/// Gets or sets the host's notified status
		/// Persisted only in memory.  Used by the discovery logic to determine which hosts have already been reported as found
		/// </summary>
		public bool Notified
		{
			get{return _notified;}
			set{_notified = value;}
		}
	}
}
