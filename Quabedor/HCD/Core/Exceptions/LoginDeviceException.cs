using System;

namespace Quabedor.HCD.Core.Exceptions
{
	/// <summary>
	/// Has not logged in to device.
	/// </summary>
	public class LoginDeviceException : DeviceException
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public LoginDeviceException(){}

		/// <summary>
		/// Constructor taking a custom message.
		/// </summary>
		/// <param name="message">The message describing the exception.</param>
		public LoginDeviceException( string message ) : base( message ){}

		/// <summary>
		/// Constructor taking a custom message and a reference to the inner exception.
		/// </summary>
		/// <param name="message">The message describing the exception.</param>
		/// <param name="exc">Reference to the inner exception causing this one to be thrown.</param>
		public LoginDeviceException( string message, Exception exc ) : base( message, exc ){}
	}
}
