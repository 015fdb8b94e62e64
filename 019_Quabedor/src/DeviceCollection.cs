/*
 * Keeps the managed devices keyed by their Id and reports additions and removals through the two
 * callbacks passed at construction. Serialize combines every device's XML under one Devices root.
 * Deserialize rebuilds a device from each Device element in such a document and adds them in
 * document order. Removing a device object also deletes its working directory, and Dispose
 * disposes each device.
 */
namespace Quabedor
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Xml;

	public class DeviceCollection : IEnumerable, IDisposable
	{
		private ManagedDeviceAddedHandler _deviceAdded;
		private ManagedDeviceRemovedHandler _deviceRemoved;
		private Hashlist _devices = new Hashlist();
		private bool _disposed = false;

		internal DeviceCollection(ManagedDeviceAddedHandler deviceAdded, ManagedDeviceRemovedHandler deviceRemoved)
		{
			this._deviceAdded = deviceAdded;
			this._deviceRemoved = deviceRemoved;
		}

		/// <summary>
		/// The device is stored under device.Id, and the added callback runs only after storing
		/// succeeds.
		/// </summary>
		public void Add(string key, Device device)
		{
			try
			{
				this._devices.Add(device.Id, device);
				ManagedDeviceAddedEventArgs e = new ManagedDeviceAddedEventArgs(device);
				if (this._deviceAdded != null)
				{
					this._deviceAdded(this, e);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// GetElementsByTagName finds Device elements at any depth. A failing device stops the loop
		/// with its exception, and the devices before it stay added and reported.
		/// </summary>
		public void Deserialize(string data)
		{
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			document.LoadXml(data);
			try
			{
				XmlNodeList elementsByTagName = document.GetElementsByTagName("Device");
				for (int i = 0; i < elementsByTagName.Count; i++)
				{
					Device device = Device.Deserialize(elementsByTagName[i].OuterXml);
					this.Add(device.Id, device);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes every device on an explicit Dispose but leaves them in the collection.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed && (disposing && (this._devices != null)))
			{
				foreach (Device device in this)
				{
					device.Dispose();
				}
			}
			this._disposed = true;
		}

		~DeviceCollection()
		{
			this.Dispose(false);
		}

		public IEnumerator GetEnumerator()
		{
			return this._devices.Values.GetEnumerator();
		}

		/// <summary>
		/// Does nothing unless a device with this Id is stored. The entry is found by Equals on the
		/// stored values, which for Device is reference equality because it does not override
		/// Equals. The entry is then removed, the working directory is deleted recursively if it
		/// exists, and the removed callback runs.
		/// </summary>
		internal void Remove(Device device)
		{
			if (this._devices.ContainsKey(device.Id))
			{
				string str = null;
				foreach (DictionaryEntry entry in this._devices)
				{
					Device device2 = (Device) entry.Value;
					if (device2.Equals(device))
					{
						str = (string) entry.Key;
						break;
					}
				}
				this._devices.Remove(str);
				if (Directory.Exists(device.WorkingDirectory))
				{
					Directory.Delete(device.WorkingDirectory, true);
				}
				if (this._deviceRemoved != null)
				{
					this._deviceRemoved(this, new ManagedDeviceRemovedEventArgs(device));
				}
			}
		}

		/// <summary>
		/// Removes by key only: it deletes no directory and runs no removed callback.
		/// </summary>
		internal void Remove(string key)
		{
			try
			{
				this._devices.Remove(key);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Each device's XML is parsed into its own document, so ImportNode is needed before the
		/// element can be appended to this one.
		/// </summary>
		public string Serialize()
		{
			XmlDocument document = new XmlDocument();
			XmlElement element = document.CreateElement("Devices");
			document.AppendChild(element);
			foreach (Device device in this)
			{
				XmlDocument document2 = new XmlDocument();
				document2.LoadXml(device.Serialize());
				XmlElement newChild = document2["Device"];
				XmlElement element3 = (XmlElement) document.ImportNode(newChild, true);
				element.AppendChild(element3);
			}
			return document.OuterXml;
		}

		internal int Count
		{
			get
			{
				return this._devices.Count;
			}
		}

		public Device this[int index]
		{
			get
			{
				return (Device) this._devices[index];
			}
		}

		public Device this[string id]
		{
			get
			{
				return (Device) this._devices[id];
			}
		}

		public delegate void ManagedDeviceAddedHandler(object sender, ManagedDeviceAddedEventArgs e);

		public delegate void ManagedDeviceRemovedHandler(object sender, ManagedDeviceRemovedEventArgs e);
	}
}
