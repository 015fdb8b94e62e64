/*
 * Keeps the found-device records of one host, keyed by the full type name of each record's device,
 * so a host holds at most one record per device type. Lookup by key, existence checks and removal
 * all go through that name. Lookup by position uses insertion order.
 */
using System.Collections;
using Quabedor.Shared;

namespace Quabedor.Discovery
{
	/// <summary>
	/// A collection class used to hold information about devices found on a host
	/// </summary>
	public class DeviceFoundInfoCol : IEnumerable
	{
		Hashlist _list = new Hashlist();
		/// <summary>
		/// Creates a default instance of DeviceFoundInfoCol
		/// </summary>
		public DeviceFoundInfoCol()
		{
		}
		/// <summary>
		/// Retrieves a DeviceFoundInfo object from the container based on the type name of the device it's tracking
		/// </summary>
		public DeviceFoundInfo this[string key]
		{
			// The discoverer fetches a record this way only after checking that it exists.
			get{return (DeviceFoundInfo)_list[key];}
		}
		/// <summary>
		/// Retrieves a DeviceFoundInfo object from the container based on a numeric index
		/// </summary>
		public DeviceFoundInfo this[int index]
		{
			get{return (DeviceFoundInfo)_list[index];}
		}
		/// <summary>
		/// Gets the number of items in the DeviceFoundInfoCol
		/// </summary>
		public int Count
		{
			get{return _list.Count;}
		}
		/// <summary>
		/// Adds a DeviceFoundInfo object to the container
		/// </summary>
		public void Add(DeviceFoundInfo deviceFoundInfo)
		{
			// HostCol.AddDeviceFoundInfo checks Exists before calling this, so each type is added
			// once per host.
			_list.Add(deviceFoundInfo.Device.GetType().FullName, deviceFoundInfo);
		}
		/// <summary>
		/// Removes a DeviceFoundInfo object from the container
		/// </summary>
		public void Remove(DeviceFoundInfo deviceFoundInfo)
		{
			_list.Remove(deviceFoundInfo.Device.GetType().FullName);
		}
		/// <summary>
		/// Removes a DeviceFoundInfo object from the container
		/// </summary>
		public void Remove(string typeName)
		{
			_list.Remove(typeName);
		}
		/// <summary>
		/// Gets a value indicating if a device has been recorded by type name
		/// </summary>
		public bool Exists(string typeName)
		{
			return _list.ContainsKey(typeName);
		}
		/// <summary>
		/// Gets a value indicating if a device has been recorded
		/// </summary>
		public bool Exists(DeviceFoundInfo deviceFoundInfo)
		{
			return Exists(deviceFoundInfo.Device.GetType().FullName);
		}

		#region IEnumerable Members

		/// <summary>
		/// Gets an enumerator for the DeviceFoundInfo container
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		#endregion
	}
}
