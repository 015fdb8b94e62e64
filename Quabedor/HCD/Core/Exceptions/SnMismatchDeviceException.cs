using System;

namespace Quabedor.HCD.Core.Exceptions
{
	/// <summary>
	/// Serial number mismatch.
	/// </summary>
	public class SnMismatchDeviceException : DeviceException
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public SnMismatchDeviceException(){}

		/// <summary>
		/// Constructor taking a custom message.
		/// </summary>
		/// <param name="message">The message describing the exception.</param>
		public SnMismatchDeviceException( string message ) : base( message ){}
		
		/// <summary>
		/// Constructor taking a custom message and a reference to the inner exception.
		/// </summary>
		/// <param name="message">The message describing the exception.</param>
		/// <param name="exc">Reference to the inner exception causing this one to be thrown.</param>
		public SnMismatchDeviceException( string message, Exception exc ) : base( message, exc ){}
	}
}
