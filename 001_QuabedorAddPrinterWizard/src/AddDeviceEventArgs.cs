using System;

namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Summary description for AddDeviceEvent.
	/// </summary>
	public class AddDeviceEventArgs : EventArgs
	{

		/// <summary>
		/// Carries the result of the add-printer step: connection settings, device description,
		/// whether the printer was already managed, and its signature.
		/// </summary>
		private Shared.IConnectionInfo _connection;
		private Shared.IDeviceInfo _device;
		private bool _managedDevice;
		/// <summary>
		/// Starts empty rather than null so readers can compare or concatenate without a null
		/// check.
		/// </summary>
		private string _signature = "";

		public AddDeviceEventArgs()
		{
		}//end AddDeviceEventArgs()

		public Shared.IConnectionInfo ConnectionInfo
		{
			get{return _connection;}
			set{_connection = value;}
		}//end ConnectionInfo


		public Shared.IDeviceInfo DeviceInfo
		{
			get{return _device;}
			set{_device = value;}
		}//end


		public bool ManagedDevice
		{
			get {return _managedDevice;}
			set {_managedDevice = value;}
		}//end ManagedDevice

		public string Signature
		{
			get{return _signature;}
			set{_signature = value;}
		}//end Signature

	}//end Class AddDevice
}
