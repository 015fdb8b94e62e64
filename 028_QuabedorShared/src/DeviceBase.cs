/*
 * Abstract base for devices that stores a working directory, device info and an optional
 * connection. Identity, status, change events, per-header values and UI-element members are left
 * to subclasses. The two-argument constructor leaves the connection null, so CurrentConnection
 * returns null until a subclass assigns _connectionInfo or overrides the property.
 */
using System.Windows.Forms;


namespace Quabedor.Shared
{
	public abstract class DeviceBase : IDevice
	{
		IDeviceInfo _deviceInfo;
		/// <summary>
		/// Protected so subclasses can replace the connection; nothing in this class changes it
		/// after construction.
		/// </summary>
		protected IConnectionInfo _connectionInfo;
		/// <summary>
		/// Both constructors overwrite this initializer, so a null argument leaves the field null
		/// rather than empty.
		/// </summary>
		string _workingDirectory="";
		public DeviceBase(string workingDirectory, IDeviceInfo deviceInfo)
		{
			_deviceInfo = deviceInfo;
			_workingDirectory = workingDirectory;
		}

		public DeviceBase(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
		{
			_deviceInfo = deviceInfo;
			_workingDirectory = workingDirectory;
			_connectionInfo = connectionInfo;
		}

		public IDeviceInfo DeviceInfo
		{
			get { return _deviceInfo; }
		}
		
		public string WorkingDirectory
		{
			get {return _workingDirectory;}
		}

		#region IDevice Members

		/// <summary>
		/// Virtual so a subclass can report a connection other than the stored field.
		/// </summary>
		public virtual IConnectionInfo CurrentConnection
		{
			get
			{
				return _connectionInfo;
			}
		}
		public abstract event ChangeEventHandler OnChange;
		public abstract string Model {get;}
		public abstract string Firmware{get;}
		public abstract string Status {get;}		
		public abstract string Id {get;}
		public abstract string GetValue(string itemHeader);
		public abstract void SetConnection(IConnectionInfo connection);
		#endregion

		#region IUiElement Members

		public abstract Icons Icons{get;}
		public abstract string Text {get;}
		public abstract string Description {get;}
		public abstract string Name {get;}
		public abstract UiElementExecute Execute {get;}
		public abstract bool Enabled {get;}
		public abstract IUiElement[] GetUiElements();
		public abstract ItemHeaders ItemHeaders {get;}	
		#endregion
	}
}
