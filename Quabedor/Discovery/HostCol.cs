/*
 * Indexes hosts by address and offers helpers that work on a host's device records, creating the
 * host on the first add. The discoverer uses it to find, create or drop the record for an address
 * and device type as replies arrive.
 */
using System.Collections;
using Quabedor.Shared;

namespace Quabedor.Discovery
{
	/// <summary>
	/// Container to hold information about hosts and their discovered devices
	/// </summary>
	public class HostCol : IEnumerable
	{
		Hashlist _hosts = new Hashlist();
		/// <summary>
		/// Creates a new instance of the HostCol class
		/// </summary>
		public HostCol()
		{
		}
		/// <summary>
		/// Retrieves host information from the container based on ip address
		/// </summary>
		public Host this[string key]
		{
			get{return (Host)_hosts[key];}
		}
		/// <summary>
		/// Retrieves host information from the container based on a numeric index
		/// </summary>
		public Host this[int index]
		{
			get{return (Host)_hosts[index];}
		}
		/// <summary>
		/// Gets the number of items in the container
		/// </summary>
		public int Count
		{
			get{return _hosts.Count;}
		}
		
		/// <summary>
		/// Adds a new Host object to the container
		/// </summary>
		public void Add(Host host)
		{
			// Keyed by address. The discoverer adds hosts only through AddDeviceFoundInfo, which
			// checks Exists first.
			_hosts.Add(host.Address, host);
		}
		/// <summary>
		/// Removes a Host object from the container
		/// </summary>
		public void Remove(string key)
		{
			_hosts.Remove(key);
		}
		/// <summary>
		/// Gets a value indicating if a host item exists in the container
		/// </summary>
		/// <param name="address">The ip address of the host to check</param>
		public bool Exists(string address)
		{
			return _hosts.ContainsKey(address);
		}
		/// <summary>
		/// Adds a DeviceFoundInfo object to the host at the specified ip address.  This method checks to see if the host object exists and if it doesn't, creates one.
		/// </summary>
		public void AddDeviceFoundInfo(DeviceFoundInfo deviceFoundInfo)
		{
			Host h = null;

			if(Exists(deviceFoundInfo.IpAddress))
			{
				h = (Host)_hosts[deviceFoundInfo.IpAddress];
			}
			else
			{
				h = new Host(deviceFoundInfo.IpAddress);
				this.Add(h);
			}

			// A record for a type already present on the host is dropped silently, so the first
			// record stays.
			if(!h.DeviceFoundInfoList.Exists(deviceFoundInfo.Device.GetType().FullName))
			{
				h.DeviceFoundInfoList.Add(deviceFoundInfo);
			}
		}
		/// <summary>
		/// Gets a value indicating if a DeviceFoundInfo object exists on a host
		/// </summary>
		public bool DeviceFoundInfoExists(string ipAddress, string typeName)
		{
			try
			{
				// Any exception during the lookup, for example for an address with no host, is
				// reported as false rather than thrown.
				if(this[ipAddress].DeviceFoundInfoList[typeName] != null) return true;
				return false;
			}
			catch{return false;}
		}
		/// <summary>
		/// Removes a DeviceFoundInfo item from it's host
		/// </summary>
		public void RemoveDeviceFoundInfo(string ipAddress, string typeName)
		{
			// The host must already exist. The discoverer checks DeviceFoundInfoExists before
			// calling this.
			this[ipAddress].DeviceFoundInfoList.Remove(typeName);
		}

		#region IEnumerable Members

		/// <summary>
		/// Gets an enumerator for the container
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return _hosts.GetEnumerator();
		}

		#endregion
	}
}
