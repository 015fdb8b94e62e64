using System;

namespace Quabedor.HCD.Core.Exceptions
{
	/// <summary>
	/// Device error - communications failure.
	/// </summary>
	public class CommunicationDeviceException : DeviceException
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public CommunicationDeviceException(){}

		/// <summary>
		/// Constructor taking a custom message.
		/// </summary>
		/// <param name="message">The message describing the exception.</param>
		public CommunicationDeviceException( string message ) : base( message ){}

		/// <summary>
		/// Constructor taking a custom message and a reference to the inner exception.
		/// </summary>
		/// <param name="message">The message describing the exception.</param>
		/// <param name="exc">Reference to the inner exception causing this one to be thrown.</param>
		public CommunicationDeviceException( string message, Exception exc ) : base( message, exc ){}
	}
}
