/*
 * Keeps the devices found in a plug-in folder, keyed by device id. GetSupportedDevices builds a
 * collection, fills it through Refresh and stores it as the cached instance used by
 * AliasFactory.CanCreateAlias(firmware, model). Refresh gets all IDeviceInfo types from
 * AssemblyHelper, instantiates each one it can, and groups instances with the same device id under one
 * SupportedDevice. GetAllInnerDevices flattens these back into one array of instances.
 */
using Quabedor.Shared;

using System;
using System.Collections;
using System.Diagnostics;

namespace Quabedor.DeviceInfoCollector
{
	/// <summary>
	/// Enthält eine Liste der unterstützten und gefundene Produkte
	/// </summary>
	public class SupportedDeviceCollection
	{
		static BooleanSwitch deviceInfoCollectorSwitch = new BooleanSwitch("deviceInfoCollectorSwitch","DeviceInfoCollector switch");
		private static SupportedDeviceCollection _cachedSupportedDevices = null;

		public static SupportedDeviceCollection GetSupportedDevices(string path)
		{
			SupportedDeviceCollection returnCollection = new SupportedDeviceCollection(path);

			returnCollection.Refresh();
			// Each call replaces the cache, so the last collection built wins.
			_cachedSupportedDevices = returnCollection;
			return returnCollection;
		}

		private Hashtable _devices = new Hashtable();
		private string _directory = "";

		internal SupportedDeviceCollection(string directory)
		{
			_directory = directory;
		}

		/// <summary>
		/// Enthält die zuletzt ermittelten DeviceInformationen
		/// </summary>
		public static SupportedDeviceCollection CachedSupportedDevices
		{
			get
			{
				return _cachedSupportedDevices;
			}
		}

		/// <summary>
		/// Aktualisiert die gefundenen Geräteinformationen
		/// <para>Durchsucht das angegebene Verzeichnis</para>
		/// </summary>
		public void Refresh()
		{
			AssemblyHelper ah = new AssemblyHelper();
			Type [] types = ah.SearchAssembliesForInterface(_directory, typeof(IDeviceInfo));

			// The table is replaced, not cleared, so SupportedDevice objects taken earlier are no
			// longer part of the collection.
			_devices = new Hashtable();
			IDeviceInfo iDeviceInfo;
			SupportedDevice device;
			foreach (Type t in types)
			{
				iDeviceInfo = (IDeviceInfo)ah.CreateInstance(t);
				// A type that cannot be created (abstract, no parameterless constructor) is passed by.
				if (iDeviceInfo == null)
					continue;
				try
				{
					device = new SupportedDevice(iDeviceInfo.DeviceId, iDeviceInfo.Model);
					// A device id that is already present makes Add throw ArgumentException; the
					// handler below then adds this instance as another firmware entry of the
					// existing device.
					Add(iDeviceInfo.DeviceId, device);
	
					// New Guid keys keep entries distinct even when two instances report the same
					// firmware.
					device.Firmwares.Add(Guid.NewGuid(), new Firmware(iDeviceInfo));
				}
				catch (System.ArgumentException)
				{
					SupportedDevice that = Item(iDeviceInfo.DeviceId);
					that.Firmwares.Add(Guid.NewGuid(), new Firmware(iDeviceInfo));
				}
				catch
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Returns null instead of an empty array when no instance was found, so callers must check
		/// for null.
		/// </summary>
		public IDeviceInfo[] GetAllInnerDevices()
		{
			ArrayList devices = new ArrayList();
			foreach (SupportedDevice sd in this)
			{
				foreach (Firmware fw in sd.Firmwares)
				{
					devices.Add(fw.DeviceInfo);
				}
			}
			IDeviceInfo[] devArr =  null;
			if ( devices.Count > 0 )
			{
				devArr = (IDeviceInfo[])devices.ToArray(typeof(IDeviceInfo));
			}
			return devArr;
		}

		/// <summary>
		/// Fügt ein Produkt hinzu.
		/// </summary>
		internal void Add(string key, SupportedDevice device)
		{
			try
			{
				_devices.Add(key, device);
			}
			catch (System.ArgumentException)
			{
				throw;
			}
			catch
			{
				throw;
			}
		}

		internal void Remove(string key)
		{
			try
			{
				_devices.Remove(key);
			}
			catch
			{
				throw;
			}
		}

		internal void Remove(SupportedDevice device)
		{
			if (_devices.ContainsValue(device))
			{
				string key = null;
				SupportedDevice sd = null;
				foreach (DictionaryEntry de in _devices)
				{
					sd = (SupportedDevice)(de.Value);
					if (sd.Equals(device))
					{
						key = (string)(de.Key);
						break;
					}
				}
				_devices.Remove(key);
			}
		}

		/// <summary>
		/// Number of Products which can be served is supported
		/// </summary>
		internal int Count
		{
			get
			{
				return _devices.Count;
			}
		}

		internal SupportedDevice Item(object key)
		{
			// An unknown key gives null.
			return (SupportedDevice)(_devices[key]);
		}

		/// <summary>
		/// Zugriff auf SupportedDevice-Objekt in der Collection
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return _devices.Values.GetEnumerator();
		}

	}
}
