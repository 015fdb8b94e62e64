using System;

namespace Quabedor.HCD.Core.Exceptions
{
	/// <summary>
	/// Exceptions originating from the device.
	/// </summary>
	public class DeviceException : ApplicationException
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public DeviceException(){} 

		/// <summary>
		/// Constructor taking a custom message.
		/// </summary>
		/// <param name="message">The message describing the exception.</param>
		public DeviceException(string message) : base(message){}

		/// <summary>
		/// Constructor taking a custom message and a reference to the inner exception.
		/// </summary>
		/// <param name="message">The message describing the exception.</param>
		/// <param name="exc">Reference to the inner exception causing this one to be thrown.</param>
		public DeviceException( string message, Exception exc ) : base( message, exc ){}
	}
}
