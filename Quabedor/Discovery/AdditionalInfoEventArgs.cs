/*
 * Carries one piece of extra information gathered about a found device to OnAdditionalInfo
 * subscribers: the device record, the message and the kind of information. Values are fixed when
 * the object is built.
 */
using Quabedor.Shared;

namespace Quabedor.Discovery
{
	public class AdditionalInfoEventArgs
	{
		/// <summary>
		/// The record the evaluation was added to. The discoverer passes the existing record for
		/// the replying address and device type.
		/// </summary>
		DeviceFoundInfo _device;
		ReturnLevel _level;
		string _message;
		InfoType _infoType;
		/// <summary>
		/// Initializes a new instance of the AdditionalInfoEventArgs class
		/// </summary>
		/// <param name="device">The device associated with the additional info</param>
		/// <param name="level">Return level of the additional info</param>
		/// <param name="message">The additional information</param>
		/// <param name="infoType">The type of additional info</param>
		public AdditionalInfoEventArgs(DeviceFoundInfo device, ReturnLevel level, string message, InfoType infoType)
		{
			_device = device;
			_level = level;
			_message = message;
			_infoType = infoType;
		}
		/// <summary>
		/// The additional info message
		/// </summary>
		public string Message
		{
			get{return _message;}
		}
		/// <summary>
		/// The device associated with the additional info
		/// </summary>
		public DeviceFoundInfo Device
		{
			get{return _device;}
		}
		/// <summary>
		/// Gets the type of additional info
		/// </summary>
		public InfoType InfoType
		{
			get{return _infoType;}
		}
	}
}
