/*
 * Keeps devices in a list that can be read by key or by position, and raises the added and removed
 * callbacks that the owner supplies as devices come and go. Deserialize passes each parsed device
 * through Add, so loading a saved list fires the added callback once per device. Serialize writes
 * the same <Devices><Device/>…</Devices> shape back out. Removing a Device object also deletes its
 * working directory on disk before the removed callback runs, and Dispose disposes every contained
 * device.
 */
using System;
using System.Xml;

using Quabedor.Shared.AppCfg;
using Quabedor.Shared;
using Quabedor.Tools;
using System.IO;

namespace Quabedor
{
	/// <summary>
	/// A collection of Devices.
	/// </summary>
	public class DeviceCollection : System.Collections.IEnumerable, System.IDisposable
	{
		/// <summary>
		/// Both indexers read from this list, one by string key and one by int position.
		/// </summary>
		private Hashlist _devices = new Hashlist();
		private ManagedDeviceAddedHandler _deviceAdded;
		private ManagedDeviceRemovedHandler _deviceRemoved;

		public delegate void ManagedDeviceAddedHandler(object sender, ManagedDeviceAddedEventArgs e);
		public delegate void ManagedDeviceRemovedHandler(object sender, ManagedDeviceRemovedEventArgs e);

		/// <summary>
		/// Either handler may be null; Add and Remove(Device) check before calling.
		/// </summary>
		internal DeviceCollection(ManagedDeviceAddedHandler deviceAdded, ManagedDeviceRemovedHandler deviceRemoved)
		{
			_deviceAdded = deviceAdded;
			_deviceRemoved = deviceRemoved;
		}

		/// <summary>
		/// Adds a new device to the collection.
		/// </summary>
		/// <param name="key">The Id of the device.</param>
		/// <param name="device">The device to add.</param>
		public void Add(string key, Device device)
		{
			try
			{
				// Stores the entry under device.Id, which is the key that the string indexer and
				// Remove(Device) look up.
				_devices.Add(device.Id, device);
				ManagedDeviceAddedEventArgs e = new ManagedDeviceAddedEventArgs(device);
				if (_deviceAdded != null)
				{
					_deviceAdded(this, e);
				}
				
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Drops only the entry; unlike Remove(Device), it neither deletes the working directory
		/// nor raises the removed callback.
		/// </summary>
		internal void Remove(string key)
		{
			try
			{
				_devices.Remove(key);
			}
			catch (Exception)
			{
				throw;
			}
		}

		internal void Remove(Device device)
		{
			if (_devices.ContainsKey(device.Id))
			{
				// Scans for the entry whose value Equals the device, because removal from the list
				// needs its key.
				string key = null;
				// find the deviceId
				foreach (object k in _devices.Keys)
				{
					Device dev = (Device)_devices[k];
					if (dev.Equals(device))
					{
						key = (string)k;
						break;
					}
				}
				_devices.Remove(key);
				// The directory is deleted recursively, and only after the entry is gone; the
				// removed callback runs last.
				if (System.IO.Directory.Exists(device.WorkingDirectory))
				{
					Directory.Delete(device.WorkingDirectory, true);
				}
				if (_deviceRemoved != null)
				{
					_deviceRemoved(this, new ManagedDeviceRemovedEventArgs(device));
				}
			}
		}

		/// <summary>
		/// Gets the number of devices in the collection.
		/// </summary>
		public int Count
		{
			get{return _devices.Count;}
		}

		/// <summary>
		/// Gets the device at the specified index.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public Device this[int index]
		{
			get{return (Device)_devices[index];}
		}
		/// <summary>
		/// Gets the device with the specified Id.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public Device this[string id]
		{
			get{return (Device)_devices[id];}
		}

		#region IEnumerable Members

		public System.Collections.IEnumerator GetEnumerator()
		{
			// Enumerates device values rather than keys, which is what the foreach loops in
			// Serialize and Dispose cast to Device.
			return _devices.Values.GetEnumerator();
		}

		#endregion

		public string Serialize()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("Devices");
			doc.AppendChild(root);
			foreach (Device device in this)
			{
				// Each device serializes to its own XML string with a Device document element. A
				// deep ImportNode copies that element into doc, because a node from another
				// XmlDocument cannot be appended directly.
				XmlDocument innerDoc = new XmlDocument();
				innerDoc.LoadXml(device.Serialize());
				XmlElement dev = innerDoc["Device"];
				XmlElement imported = (XmlElement)doc.ImportNode(dev, true);
				root.AppendChild(imported);
			}
			return doc.OuterXml;
		}

		public void Deserialize(string data)
		{
			XmlDocument doc = new XmlDocument();
			// Malformed XML throws here, before any device is added.
			doc.LoadXml(data);

			try
			{
				// Matches Device elements at any depth in document order, so devices are added in
				// the order they were saved.
				XmlNodeList nodes = doc.GetElementsByTagName("Device");
				for (int i=0;i<nodes.Count;i++)
				{
					Device dev = Device.Deserialize(nodes[i].OuterXml);
					this.Add(dev.Id, dev);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		#region IDisposable Members
		private bool _disposed = false;
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				if (disposing)
				{
					if (_devices != null)
					{
						// Devices are disposed only on the explicit Dispose path; the finalizer
						// path touches no other objects, since they may already have been
						// finalized.
						foreach (Device dev in this)
						{
							dev.Dispose();
						}
					}
				}
			}
			// Set on both paths, so a second Dispose call does nothing.
			_disposed=true;
		}
		~DeviceCollection()
		{
			Dispose(false);
		}
		#endregion
	}
}
