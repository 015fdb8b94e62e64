namespace Quabedor.Shared
{
	/// <summary>
	/// A base class support representation of a printing device
	/// </summary>
	public abstract class DeviceBase : IDevice, IUiElement
	{
		// Device identification information
		private IDeviceInfo _deviceInfo;

		// Device connection information
		protected IConnectionInfo _connectionInfo;

		private string _workingDirectory = "";

		#region Constructors

		/// <summary>
		/// Device info and working directory are fixed here; no member of this class changes them
		/// later.
		/// </summary>
		public DeviceBase(string workingDirectory, IDeviceInfo deviceInfo)
		{
			_deviceInfo = deviceInfo;
			_workingDirectory = workingDirectory;
		}

		/// <summary>
		/// This overload stores the device info, working directory and connection info.
		/// </summary>
		public DeviceBase(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
		{
			_deviceInfo = deviceInfo;
			_workingDirectory = workingDirectory;
			_connectionInfo = connectionInfo;
		}

		#endregion

		#region Accessors

		public IDeviceInfo DeviceInfo
		{
			get { return _deviceInfo; }
		}

		public string WorkingDirectory
		{
			get { return _workingDirectory; }
		}

		/// <summary>
		/// Returns the protected field, which a constructor overload or derived classes assign. It is
		/// null until one of them does.
		/// </summary>
		public virtual IConnectionInfo CurrentConnection
		{
			get
			{
				return _connectionInfo;
			}
		}

		#endregion

		#region IDevice Members

		/// <summary>
		/// The events type declared above must match this event type.  I
		/// created a specialized event type for this event to handle device disconnect
		/// events when I created a helper method for the BaseForm class (which the BaseDataForm derives
		/// from).  The BaseForm class has a method called AddCloseBehavior which takes care of all
		/// the logic involved to automatically update the UI when the device object raised
		/// the OnChange event.  If you were to use the default EventHandler event type for your
		/// event, the AddCloseBehavior method would have to be more complicated because the Sender is not the
		/// device object.  Instead, when you fire your event, pass in the device object as the Sender
		/// and pass in null for the "e" parameter.  This tells the recevent handler that your "Sender"
		/// is the device object, and it set's up close behavior on the appropriate device object.
		/// </summary>
		public abstract event ChangeEventHandler OnChange;

		/// <summary>
		/// Gets the printer model for this device.
		/// </summary>
		public abstract string Model { get; }

		/// <summary>
		/// Gets the firmware version for this device.
		/// </summary>
		public abstract string Firmware { get; }

		/// <summary>
		/// Gets the HCD version for this device if the printer reports it.
		/// </summary>
		public abstract string HCDVersion { get; }

		/// <summary>
		/// Gets the current status of the device
		/// </summary>
		public abstract string Status { get; }

		/// <summary>
		/// Gets the device unique id (such as a serial number)
		/// </summary>
		public abstract string Id { get; }

		/// <summary>
		/// Get's the value for the specified ItemHeader for this device
		/// </summary>
		/// <param name="itemHeader">The Item to retrieve the value form</param>
		/// <returns>The value for the specified itemHeader</returns>
		public abstract string GetValue(string itemHeader);

		/// <summary>
		/// Change the connection for this device
		/// </summary>
		/// <param name="connection"></param>
		public abstract void SetConnection(IConnectionInfo connection);

		#endregion

		#region IuiElement Members

		/// <summary>
		/// The UI members are all read-only, and each derived device decides its icons, text,
		/// enabled state and action.
		/// </summary>
		public abstract Icons Icons
		{
			get;
		}

		public abstract string Text
		{
			get;
		}

		public abstract string Description
		{
			get;
		}

		public abstract string Name
		{
			get;
		}

		public abstract UiElementExecute Execute
		{
			get;
		}

		public abstract bool Enabled
		{
			get;
		}

		/// <summary>
		/// Child elements are supplied entirely by the derived device.
		/// </summary>
		public abstract IUiElement[] GetUiElements(); 
		#endregion

		/// <summary>
		/// Derived devices supply the headers.
		/// </summary>
		public abstract ItemHeaders ItemHeaders
		{
			get;
		}
	}
}
