/*
 * Groups under one device id and model the Firmware entries of every plug-in type that reports
 * that id. SupportedDeviceCollection.Refresh builds these objects.
 */
using Quabedor.Shared;

namespace Quabedor.DeviceInfoCollector
{
	/// <summary>
	/// Enthält die Information zu unterstützte und gefundene Produkte
	/// </summary>
	public class SupportedDevice
	{
		private string _deviceId = "";
		private string _model = "";
		/// <summary>
		/// The first plug-in seen for a device id sets the model; later plug-ins with the same id
		/// only add entries here.
		/// </summary>
		private FirmwareCollection _firmwares = new FirmwareCollection();

		public SupportedDevice(string deviceId, string model)
		{
			_deviceId = deviceId;
			_model = model;
		}


		/// <summary>
		/// Bezeichnen das Modell eines unterstützen Produkt.
		/// </summary>
		public string Model
		{
			get
			{
				return _model;
			}
		}

		/// <summary>
		/// Liefert ein Device-Objekt
		/// </summary>
		public IDeviceInfo GetDeviceInfo(Firmware firmware)
		{
			return firmware.DeviceInfo;
		}

		/// <summary>
		/// Enthält eine Liste der von diesem Product ermittelte Firmware-Objekt (diese werden unterstützt und bei einer Abfrage "zurückgeliefert").
		/// </summary>
		public FirmwareCollection Firmwares
		{
			get
			{
				return _firmwares;
			}
		}
	}
}
