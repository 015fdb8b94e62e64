/*
 * Carries the data path and id that OnDeviceDataPathRequest handlers fill in for
 * Device.CreateDevice; both default to empty strings.
 */
namespace Quabedor
{
	using System;

	public class DeviceDataRequestEventArgs : EventArgs
	{
		public DeviceDataRequestEventArgs()
		{
		}

		public string DataPath
		{
			get
			{
				return this._dataPath;
			}
			set
			{
				this._dataPath = value;
			}
		}

		public string Id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		private string _dataPath = "";
		private string _id = "";
	}
}
