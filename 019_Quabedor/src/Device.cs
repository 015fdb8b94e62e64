/*
 * Wraps a device-support object behind one application-facing type. It rebuilds the subsystems,
 * tools and lists from the inner device's UI elements on construction, on the inner OnChange event
 * and on Refresh, and the last two then raise the shared refresh delegate. Message, form, log and
 * progress events from the inner device are forwarded through static delegates shared by every
 * Device instance, so they are assigned once for the whole program. Devices come from the
 * CreateDevice overloads, or Deserialize rebuilds them from XML written by Serialize. The display
 * name either follows the inner device's text or is a user override that is saved with the device.
 */
namespace Quabedor
{
	using Quabedor.DeviceInfoCollector;
	using Quabedor.DeviceSystem;
	using Quabedor.Shared;
	using Quabedor.Shared.Progress;
	using System;
	using System.Runtime.CompilerServices;
	using System.Xml;

	public class Device : IDisposable, IDataExchange
	{
		/// <summary>
		/// Static, so every Device shares these handlers; they are set through the internal static
		/// properties and the OnDeviceDataPathRequest event.
		/// </summary>
		private static DeviceDataRequestHandler _deviceDataRequest;
		private static MessageHandler _messageDelegate;
		private static ShowFormHandler _showFormDelegate;
		private static LogMessageHandler _logMessageDelegate;
		private static DeviceRefreshHandler _deviceRefresh;
		private static ProgressProviderEventHandler _progressAddTaskDelegate;
		private static ProgressProviderEventHandler _progressKillTaskDelegate;
		private IDevice _innerDevice;
		private string _name = "";
		private string _id = "";
		private SubsystemCollection _subsystems = new SubsystemCollection();
		private ToolCollection _tools = new ToolCollection();
		private DeviceSystem.List[] _list;
		/// <summary>
		/// When true, Name reads the inner device's live Text and Serialize omits the Name
		/// attribute. The Name setter or a deserialized Name sets it to false.
		/// </summary>
		private bool _nameFromDevice = true;
		private bool disposed;

		/// <summary>
		/// Always subscribes to OnChange, and subscribes to notification and progress events only
		/// when the inner device implements those interfaces. It then reads the UI elements once
		/// and fills subsystems, tools and lists from that same array.
		/// </summary>
		public Device(IDevice device, string id)
		{
			this._innerDevice = device;
			this._innerDevice.OnChange += new ChangeEventHandler(this._innerDevice_OnChange);
			this._id = id;
			if (this._innerDevice is INotification)
			{
				INotification notification = (INotification) this._innerDevice;
				notification.Message += new MessageHandler(this.notification_Message);
				notification.ShowForm += new ShowFormHandler(this.notification_ShowForm);
				notification.LogMessage += new LogMessageHandler(this.notification_LogMessage);
			}
			if (this._innerDevice is IProgressProvider)
			{
				IProgressProvider provider = (IProgressProvider) this._innerDevice;
				provider.AddTask += new ProgressProviderEventHandler(this.progressProvider_AddTask);
				provider.KillTask += new ProgressProviderEventHandler(this.progressProvider_KillTask);
			}
			IUiElement[] elements = this._innerDevice.GetUiElements();
			this._name = this.InnerDevice.Text;
			this.FillSubSystems(elements);
			this.FillTools(elements);
			this.FillLists(elements);
		}

		public static Device CreateDevice(DeviceInfoCollector.Firmware firmware, IConnectionInfo connectionInfo)
		{
			return CreateDevice(firmware.DeviceInfo, connectionInfo);
		}

		/// <summary>
		/// Asks OnDeviceDataPathRequest subscribers for the data path and id. The handlers fill one
		/// shared event args object, so when several are subscribed the last assignment wins.
		/// </summary>
		public static Device CreateDevice(IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
		{
			DeviceDataRequestEventArgs e = null;
			if (_deviceDataRequest != null)
			{
				e = new DeviceDataRequestEventArgs();
				_deviceDataRequest(null, e);
			}
			IDevice device = deviceInfo.CreateDevice(e.DataPath, deviceInfo, connectionInfo);
			Device device2 = new Device(device, e.Id);
			device2._name = device.Text;
			return device2;
		}

		/// <summary>
		/// Skips the request event and uses the given data path and id directly.
		/// </summary>
		public static Device CreateDevice(IDeviceInfo deviceInfo, IConnectionInfo connectionInfo, string dataPath, string id)
		{
			IDevice device = deviceInfo.CreateDevice(dataPath, deviceInfo, connectionInfo);
			Device device2 = new Device(device, id);
			device2._name = device.Text;
			return device2;
		}

		/// <summary>
		/// Expects a root Device element with Assembly, Type, Model, Firmware and DeviceId
		/// attributes and an optional Name. Device support comes from AliasFactory, using Firmware
		/// and Model against the cached supported devices. The data path is the settings working
		/// directory plus a backslash and DeviceId, so C:\Work with DeviceId 12 gives C:\Work\12.
		/// Any failure, including a missing required attribute, surfaces as an ApplicationException
		/// that wraps the cause.
		/// </summary>
		internal static Device Deserialize(string xml)
		{
			try
			{
				XmlDocument document = new XmlDocument();
				// A null resolver stops the parser from fetching external entities or DTDs.
				document.XmlResolver = null;
				document.LoadXml(xml);
				XmlElement element = document["Device"];
				XmlAttribute attribute = element.Attributes["Assembly"];
				AppDomain currentDomain = AppDomain.CurrentDomain;
				string value = attribute.Value;
				attribute = element.Attributes["Type"];
				string str2 = attribute.Value;
				attribute = element.Attributes["Model"];
				string model = attribute.Value;
				attribute = element.Attributes["Firmware"];
				string firmwareVersion = attribute.Value;
				IDeviceInfo deviceInfo = null;
				if (AliasFactory.CanCreateAlias(firmwareVersion, model))
				{
					deviceInfo = AliasFactory.CreateAlias(firmwareVersion, model, SupportedDeviceCollection.CachedSupportedDevices);
				}
				else
				{
					throw new ApplicationException("Failed to load device support for " + model + " and " + firmwareVersion);
				}
				IDevice innerDevice = deviceInfo.CreateDevice(Application.Instance.Settings.DevicesWorkingDirectory + @"\" + element.Attributes["DeviceId"].Value, deviceInfo);
				Device device = new Device(innerDevice, element.Attributes["DeviceId"].Value);
				// A missing Name attribute makes the indexer return null and the Value read throw
				// NullReferenceException; the catch then leaves the name following the inner
				// device.
				try
				{
					device._name = element.Attributes["Name"].Value;
					device._nameFromDevice = false;
					return device;
				}
				catch (NullReferenceException)
				{
					device._name = innerDevice.Text;
				}
				return device;
			}
			catch (Exception exception)
			{
				throw new ApplicationException("Error during deserialization of device", exception);
			}
		}

		/// <summary>
		/// Returns Name to the inner device's text. The stored override stays in _name but is
		/// ignored and no longer serialized, and listeners are told through the refresh delegate.
		/// </summary>
		public void ResetName()
		{
			this._nameFromDevice = true;
			if (_deviceRefresh != null)
			{
				_deviceRefresh(this, new EventArgs());
			}
		}

		public bool IsMovable()
		{
			return true;
		}

		/// <summary>
		/// Always replaces _list, so a device with no list elements gets an empty array rather than
		/// null.
		/// </summary>
		private void FillLists(IUiElement[] elements)
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			if (elements.Length > 0)
			{
				for (int i = 0; i < elements.Length; i++)
				{
					if (elements[i] is Quabedor.Shared.IList)
					{
						Quabedor.DeviceSystem.List list2 = new Quabedor.DeviceSystem.List((Quabedor.Shared.IList) elements[i]);
						list.Add(list2);
					}
				}
			}
			this._list = (Quabedor.DeviceSystem.List[]) list.ToArray(typeof(Quabedor.DeviceSystem.List));
		}

		/// <summary>
		/// Keys each subsystem by its element Name.
		/// </summary>
		private void FillSubSystems(IUiElement[] elements)
		{
			this.Subsystems.Clear();
			if (elements.Length > 0)
			{
				for (int i = 0; i < elements.Length; i++)
				{
					if (elements[i] is ISubsystem)
					{
						this.Subsystems.Add(elements[i].Name, new Subsystem((ISubsystem) elements[i]));
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the tool set. Inner ITool elements are keyed by Name, and the firmware wizard
		/// is added only when the device supports it and has a non-null connection that is not
		/// DisconnectedInfo. The reset-name tool is always added, and the fake refresh tool only
		/// when the device-system debug switch is enabled.
		/// </summary>
		private void FillTools(IUiElement[] elements)
		{
			Tool tool;
			this.Tools.Clear();
			if (elements.Length > 0)
			{
				for (int i = 0; i < elements.Length; i++)
				{
					if (elements[i] is ITool)
					{
						this.Tools.Add(elements[i].Name, new DeviceTool((ITool) elements[i]));
					}
				}
			}
			if (this.InnerDevice is Quabedor.Shared.IFWWizard)
			{
				Quabedor.Shared.IFWWizard innerDevice = (Quabedor.Shared.IFWWizard) this.InnerDevice;
				if (!(innerDevice.ConnectionInfo is DisconnectedInfo) && (innerDevice.ConnectionInfo != null))
				{
					tool = new FirmwareWizardTool(this);
					this.Tools.Add(tool.Id, tool);
				}
			}
			tool = new Quabedor.Tools.ResetDeviceNameTool("resetTool", "Reset name", "Resets name of device", this);
			this.Tools.Add(tool.Id, tool);
			if (DebugSwitches.devicesSystemDebugSwitch.Enabled)
			{
				Quabedor.Tools.FakeRefreshTool tool2 = new Quabedor.Tools.FakeRefreshTool("Refresh2", "Faked refresh", "Fakes a refresh", new Quabedor.Tools.FakeRefreshTool.DeviceFakeRefreshHandler(this.FakeRefresh));
				this.Tools.Add(tool2.Id, tool2);
			}
		}

		/// <summary>
		/// Performs the same rebuild as Refresh, but the refresh delegate receives the inner
		/// device's event args instead of new ones.
		/// </summary>
		private void _innerDevice_OnChange(object sender, EventArgs e)
		{
			IUiElement[] elements = this._innerDevice.GetUiElements();
			this.FillTools(elements);
			this.FillSubSystems(elements);
			this.FillLists(elements);
			if (_deviceRefresh != null)
			{
				_deviceRefresh(this, e);
			}
		}

		private void FakeRefresh()
		{
			if (_deviceRefresh != null)
			{
				_deviceRefresh(this, new EventArgs());
			}
		}

		/// <summary>
		/// Passes on the sender given by the inner device rather than this wrapper.
		/// </summary>
		private void notification_Message(object sender, MessageEventArgs e)
		{
			if (MessageDelegate != null)
			{
				_messageDelegate(sender, e);
			}
		}

		private void notification_ShowForm(object sender, ShowFormEventArgs e)
		{
			if (ShowFormDelegate != null)
			{
				_showFormDelegate(sender, e);
			}
		}

		private void notification_LogMessage(object sender, LogMessageEventArgs e)
		{
			if (LogMessageDelegate != null)
			{
				_logMessageDelegate(sender, e);
			}
		}

		private void progressProvider_AddTask(object sender, ProgressProviderEventArgs e)
		{
			if (_progressAddTaskDelegate != null)
			{
				_progressAddTaskDelegate(sender, e);
			}
		}

		private void progressProvider_KillTask(object sender, ProgressProviderEventArgs e)
		{
			if (_progressKillTaskDelegate != null)
			{
				_progressKillTaskDelegate(sender, e);
			}
		}

		/// <summary>
		/// A static event whose synchronized static accessors lock on the Device type.
		/// </summary>
		internal static event DeviceDataRequestHandler OnDeviceDataPathRequest
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_deviceDataRequest = (DeviceDataRequestHandler) Delegate.Combine(_deviceDataRequest, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_deviceDataRequest = (DeviceDataRequestHandler) Delegate.Remove(_deviceDataRequest, value);
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes the inner device only on an explicit Dispose, only once, and only if it
		/// implements IDisposable. The reference is then cleared, so members that read the inner
		/// device must not be used afterwards.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this.disposed && (disposing && (this._innerDevice is IDisposable)))
			{
				((IDisposable) this._innerDevice).Dispose();
				this._innerDevice = null;
			}
			this.disposed = true;
		}

		~Device()
		{
			this.Dispose(false);
		}

		/// <summary>
		/// CanExport, CanImport and Export return false or null when the inner device does not
		/// support data exchange, but Import throws ApplicationException.
		/// </summary>
		public void Import(string path)
		{
			if (!(this._innerDevice is IDataExchange))
			{
				throw new ApplicationException("The object is not IDataExchange");
			}
			IDataExchange innerDevice = (IDataExchange) this._innerDevice;
			innerDevice.Import(path);
		}

		public bool CanExport()
		{
			if (this._innerDevice is IDataExchange)
			{
				IDataExchange innerDevice = (IDataExchange) this._innerDevice;
				return innerDevice.CanExport();
			}
			return false;
		}

		public bool CanImport(string path)
		{
			if (this._innerDevice is IDataExchange)
			{
				IDataExchange innerDevice = (IDataExchange) this._innerDevice;
				return innerDevice.CanImport(path);
			}
			return false;
		}

		public string Export()
		{
			if (this._innerDevice is IDataExchange)
			{
				IDataExchange innerDevice = (IDataExchange) this._innerDevice;
				return innerDevice.Export();
			}
			return null;
		}

		internal static MessageHandler MessageDelegate
		{
			get
			{
				return _messageDelegate;
			}
			set
			{
				_messageDelegate = value;
			}
		}

		internal static ShowFormHandler ShowFormDelegate
		{
			get
			{
				return _showFormDelegate;
			}
			set
			{
				_showFormDelegate = value;
			}
		}

		internal static LogMessageHandler LogMessageDelegate
		{
			get
			{
				return _logMessageDelegate;
			}
			set
			{
				_logMessageDelegate = value;
			}
		}

		internal static DeviceRefreshHandler DeviceRefreshDelegate
		{
			get
			{
				return _deviceRefresh;
			}
			set
			{
				_deviceRefresh = value;
			}
		}

		internal static ProgressProviderEventHandler ProgressAddTaskDelegate
		{
			get
			{
				return _progressAddTaskDelegate;
			}
			set
			{
				_progressAddTaskDelegate = value;
			}
		}

		internal static ProgressProviderEventHandler ProgressKillTaskDelegate
		{
			get
			{
				return _progressKillTaskDelegate;
			}
			set
			{
				_progressKillTaskDelegate = value;
			}
		}

		internal IDevice InnerDevice
		{
			get
			{
				return this._innerDevice;
			}
		}

		public string Description
		{
			get
			{
				return this._innerDevice.Description;
			}
		}

		public string Firmware
		{
			get
			{
				return this._innerDevice.Firmware;
			}
		}

		public string WorkingDirectory
		{
			get
			{
				return this._innerDevice.WorkingDirectory;
			}
		}

		/// <summary>
		/// Returns the override only when _nameFromDevice is false; otherwise it returns the inner
		/// device's current Text, so name changes on the device show up without a refresh.
		/// </summary>
		public string Name
		{
			get
			{
				if (!this._nameFromDevice)
				{
					return this._name;
				}
				return this._innerDevice.Text;
			}
			set
			{
				this._name = value;
				this._nameFromDevice = false;
			}
		}

		public string Status
		{
			get
			{
				return this._innerDevice.Status;
			}
		}

		public SubsystemCollection Subsystems
		{
			get
			{
				return this._subsystems;
			}
		}

		public ToolCollection Tools
		{
			get
			{
				return this._tools;
			}
		}

		public DeviceSystem.List[] Lists
		{
			get
			{
				return this._list;
			}
		}

		public Quabedor.Shared.Icons Icons
		{
			get
			{
				return this._innerDevice.Icons;
			}
		}

		public Quabedor.Shared.ItemHeaders ItemHeaders
		{
			get
			{
				return this._innerDevice.ItemHeaders;
			}
		}

		public string GetValue(string header)
		{
			return this._innerDevice.GetValue(header);
		}

		/// <summary>
		/// Writes a single Device element whose attributes Deserialize reads back. Type is the
		/// inner DeviceInfo's full type name and Assembly is its module file name.
		/// </summary>
		public string Serialize()
		{
			XmlDocument document = new XmlDocument();
			XmlElement element = document.CreateElement("Device");
			document.AppendChild(element);
			XmlAttribute attribute = null;
			if (!this._nameFromDevice)
			{
				attribute = document.CreateAttribute("Name");
				attribute.Value = this._name;
				element.Attributes.Append(attribute);
			}
			attribute = document.CreateAttribute("Type");
			attribute.Value = this._innerDevice.DeviceInfo.GetType().FullName;
			element.Attributes.Append(attribute);
			attribute = document.CreateAttribute("Assembly");
			attribute.Value = this._innerDevice.DeviceInfo.GetType().Module.Name;
			element.Attributes.Append(attribute);
			attribute = document.CreateAttribute("Firmware");
			attribute.Value = this._innerDevice.DeviceInfo.Firmware;
			element.Attributes.Append(attribute);
			attribute = document.CreateAttribute("Model");
			attribute.Value = this._innerDevice.DeviceInfo.Model;
			element.Attributes.Append(attribute);
			attribute = document.CreateAttribute("DeviceId");
			attribute.Value = this._id;
			element.Attributes.Append(attribute);
			return document.OuterXml;
		}

		/// <summary>
		/// The inner device's own Id. It is distinct from Id, which is the id this wrapper was
		/// created or deserialized with.
		/// </summary>
		public string Signature
		{
			get
			{
				return this._innerDevice.Id;
			}
		}

		public string Id
		{
			get
			{
				return this._id;
			}
		}

		/// <summary>
		/// Rereads the UI elements and rebuilds tools, subsystems and lists before notifying, so
		/// refresh listeners see the new collections.
		/// </summary>
		public void Refresh()
		{
			IUiElement[] elements = this._innerDevice.GetUiElements();
			this.FillTools(elements);
			this.FillSubSystems(elements);
			this.FillLists(elements);
			if (_deviceRefresh != null)
			{
				_deviceRefresh(this, new EventArgs());
			}
		}

		internal delegate void DeviceDataRequestHandler(object sender, DeviceDataRequestEventArgs e);

		public delegate void DeviceRefreshHandler(object sender, EventArgs e);
	}
}
