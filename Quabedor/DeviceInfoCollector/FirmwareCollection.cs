/*
 * Holds the Firmware entries of one device in a Hashtable. Refresh adds each entry under a new
 * Guid key, and enumeration yields the Firmware values in no set order.
 */
using System;
using System.Collections;

namespace Quabedor.DeviceInfoCollector
{
	/// <summary>
	/// Enthält eine Firmware
	/// </summary>
	public class FirmwareCollection
	{
		private Hashtable _firmwares = new Hashtable();

		internal FirmwareCollection()
		{
		}

		/// <summary>
		/// A duplicate key makes Hashtable throw ArgumentException, which is rethrown.
		/// </summary>
		internal void Add(object key, Firmware firmware)
		{
			try
			{
				_firmwares.Add(key, firmware);
			}
			catch ( System.Exception )
			{
				throw;
			}
		}

		/// <summary>
		/// Enthält ein spezifisches Firmware-Device
		/// </summary>
		public Firmware Item(object key)
		{
			return (Firmware)(_firmwares[key]);
		}

		/// <summary>
		/// Refresh uses Guid keys, so a string key finds none of those entries; removing a key that
		/// is absent does nothing.
		/// </summary>
		internal void Remove(string key)
		{
			try
			{
				_firmwares.Remove(key);
			}
			catch ( System.Exception )
			{
				throw;
			}
		}

		internal void Remove(Firmware firmware)
		{
			// Removes the entry under the first key whose value Equals the given firmware; nothing
			// happens when the firmware is absent.
			if (_firmwares.ContainsValue(firmware))
			{
				object key = null;
				Firmware fw = null;
				foreach (DictionaryEntry de in _firmwares)
				{
					fw = ((Firmware)(de.Value));
					if (fw.Equals(firmware))
					{
						key = de.Key;
						break;
					}
				}
				_firmwares.Remove(key);
			}
		}

		internal int Count
		{
			get
			{
				return _firmwares.Count;
			}
		}

		/// <summary>
		/// Zugriff auf Firmware-Objekt in der Collection
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			// Enumerates values only; keys are not exposed.
			return _firmwares.Values.GetEnumerator();
		}
	}
}
