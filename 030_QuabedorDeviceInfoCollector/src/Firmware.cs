/*
 * Tracks the IDeviceInfo implementations found in a directory and groups them by device id.
 * SupportedDeviceCollection.Refresh asks AssemblyHelper for every type that implements IDeviceInfo
 * and creates one instance of each. It files each instance under a SupportedDevice keyed by that
 * instance's DeviceId, as one Firmware entry in the device's FirmwareCollection under a fresh Guid
 * key. GetSupportedDevices builds and refreshes a collection and stores it in a static field,
 * which CachedSupportedDevices returns from then on. GetAllInnerDevices flattens the two levels
 * back into one array of IDeviceInfo instances.
 */
using System;
using System.Collections;
using Quabedor.Shared;

namespace Quabedor.DeviceInfoCollector
{
	/// <summary>
	/// Summary description for Firmware.
	/// </summary>	
	public class Firmware 
	{
		// There is an instance of this class for every firmware
		// that we support. In the instance we keep the IDeviceInfo object
		// that allows us to create a connection to the device.
		private IDeviceInfo _deviceInfo;
		public Firmware(IDeviceInfo deviceInfo) 
		{
			_deviceInfo = deviceInfo;
		}
		public IDeviceInfo DeviceInfo 
		{
			get {return _deviceInfo;}
		}
	}

	public class FirmwareCollection 
	{
		/// <summary>
		/// Keys are whatever Add received; Refresh passes a new Guid each time, so two firmwares
		/// never share a key.
		/// </summary>
		private Hashtable _firmwares = new Hashtable();
		internal FirmwareCollection() 
		{
		}
		/// <summary>
		/// Hashtable.Add throws ArgumentException when the key is already present, and the rethrow
		/// passes that on unchanged.
		/// </summary>
		internal void Add(Object key, Firmware firmware) 
		{
			try 
			{
				_firmwares.Add(key, firmware);
			} 
			catch {throw;}
		}
		/// <summary>
		/// Returns null when the key is absent, because the Hashtable indexer yields null for
		/// missing keys.
		/// </summary>
		public Firmware Item(Object key) 
		{
			return (Firmware) _firmwares[key];
		}
		internal void Remove (string key) 
		{
			try 
			{
				_firmwares.Remove(key);
			} 
			catch {throw;}
		}
		/// <summary>
		/// Finds the key by a linear scan that compares values with Equals. The ContainsValue check
		/// runs first, so the loop always finds a key before Remove runs, and a firmware not in the
		/// table leaves it unchanged. If one Firmware sits under two keys, only the first key met
		/// is removed.
		/// </summary>
		internal void Remove (Firmware firmware) 
		{
			if (_firmwares.ContainsValue(firmware)) 
			{
				object key = null;
				foreach (DictionaryEntry d in _firmwares) 
				{
					Firmware f = (Firmware) d.Value;
					if (f.Equals(firmware)) 
					{
						key = d.Key;
						break;
					}
				}
				_firmwares.Remove(key);
			}
		}
		internal int Count {
			get {return _firmwares.Count;}
		}
		/// <summary>
		/// Yields Firmware values only, in Hashtable order rather than insertion order; this is
		/// what lets foreach walk the collection.
		/// </summary>
		public IEnumerator GetEnumerator() 
		{
			return _firmwares.Values.GetEnumerator();
		}
	}


	public class SupportedDevice 
	{
		private string _deviceId = "";
		private string _model = "";
		private FirmwareCollection _firmwares = new FirmwareCollection();

		public SupportedDevice(string deviceId, string model) 
		{
			_deviceId = deviceId;
			_model = model;
		}
		public string Model {
			get {return _model;}
		}

		/// <summary>
		/// Reads the firmware's own IDeviceInfo and does not consult this device; a null firmware
		/// throws NullReferenceException.
		/// </summary>
		public IDeviceInfo GetDeviceInfo(Firmware firmware)
		{
			return firmware.DeviceInfo;
		}

		public FirmwareCollection Firmwares 
		{
			get
			{
				return _firmwares;
			}
		}
	}

	// We maintain with this class a list of supported devices. They
	// are distinguished by their device id.
	public class SupportedDeviceCollection 
	{
		#region Debug Switch
		static readonly System.Diagnostics.BooleanSwitch deviceInfoCollectorSwitch = new System.Diagnostics.BooleanSwitch("deviceInfoCollectorSwitch", "DeviceInfoCollector switch");
		#endregion

		/// <summary>
		/// Each call rescans the directory and overwrites the static cache, so the most recent call
		/// decides what CachedSupportedDevices returns.
		/// </summary>
		public static SupportedDeviceCollection GetSupportedDevices(string path)
		{
			SupportedDeviceCollection collection = new SupportedDeviceCollection(path);
			collection.Refresh();
			_cachedSupportedDevices = collection;
			return collection;
		}

		private Hashtable _devices = new Hashtable();
		private string _directory = "";
		/// <summary>
		/// Stays null until GetSupportedDevices has run once.
		/// </summary>
		private static SupportedDeviceCollection _cachedSupportedDevices = null;

		internal SupportedDeviceCollection(string directory)
		{
			_directory = directory;
		}

		public static SupportedDeviceCollection CachedSupportedDevices
		{
			get
			{
				return _cachedSupportedDevices;
			}
		}

		/// <summary>
		/// Builds the table again from scratch on every call, so entries from an earlier refresh do
		/// not survive.
		/// </summary>
		public void Refresh()
		{
			AssemblyHelper helper = new AssemblyHelper();

			Type[] xAssemblies = helper.SearchAssembliesForInterface(_directory,
				typeof(Shared.IDeviceInfo));
			_devices = new Hashtable();
			foreach (Type xType in xAssemblies)
			{
				IDeviceInfo insDevice = (IDeviceInfo)helper.CreateInstance(xType);
				// A type that cannot be created (abstract, no parameterless constructor) is passed by.
				if (insDevice == null)
					continue;
				try
				{
					// The device is built before Add. For a new id its firmware is attached once
					// Add succeeds; if Add throws, this object is dropped and the firmware goes to
					// the device already stored.
					SupportedDevice device = new SupportedDevice(insDevice.DeviceId, insDevice.Model);
					Add(insDevice.DeviceId, device);
					device.Firmwares.Add(Guid.NewGuid(), new Firmware(insDevice));
				} 
				catch(ArgumentException)
				{
					// Reached when a second type reports a DeviceId already present. For example,
					// two types that both return one id end up as one SupportedDevice with two
					// Firmware entries.
					SupportedDevice sd = this.Item(insDevice.DeviceId);
					sd.Firmwares.Add(Guid.NewGuid(), new Firmware(insDevice));
				}
				catch{throw;}
			}		
		}

		/// <summary>
		/// Returns null rather than an empty array when no firmware exists; the order follows the
		/// two Hashtable enumerations.
		/// </summary>
		public IDeviceInfo[] GetAllInnerDevices()
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList();

			foreach(SupportedDevice  sd in this)
			{
				foreach(Firmware f in sd.Firmwares)
				{
					list.Add(f.DeviceInfo);
				}
			}

			IDeviceInfo[] toReturn = null;

			if(list.Count>0)
			{
				toReturn = (IDeviceInfo[])list.ToArray(typeof(IDeviceInfo));
			}

			return toReturn;
		}

		internal void Add(string key, SupportedDevice device) 
		{
			try 
			{
				_devices.Add(key, device);
			} 
			catch (ArgumentException )
			{
				throw;
			}
			catch {throw;}
		}
		internal void Remove (string key) 
		{
			try 
			{
				_devices.Remove(key);
			} 
			catch {throw;}
		}
		/// <summary>
		/// Uses the same scan as FirmwareCollection.Remove; the cast of the key to string holds
		/// because Add only takes string keys.
		/// </summary>
		internal void Remove (SupportedDevice device) 
		{
			if (_devices.ContainsValue(device)) 
			{
				string key = null;
				foreach (DictionaryEntry d in _devices) 
				{
					SupportedDevice f = (SupportedDevice) d.Value;
					if (f.Equals(device)) 
					{
						key = (string) d.Key;
						break;
					}
				}
				_devices.Remove(key);
			}
		}
		internal int Count 
		{
			get {return _devices.Count;}
		}
		/// <summary>
		/// Returns null for an unknown device id.
		/// </summary>
		internal SupportedDevice Item(Object key) 
		{
			return (SupportedDevice) _devices[key];
		}
		/// <summary>
		/// Lets foreach over the collection yield SupportedDevice objects, which GetAllInnerDevices
		/// relies on.
		/// </summary>
		public IEnumerator GetEnumerator() 
		{
			return _devices.Values.GetEnumerator();
		}
	}
}
