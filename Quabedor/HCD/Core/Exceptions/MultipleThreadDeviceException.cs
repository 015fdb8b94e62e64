using System;
using Quabedor.HCD.Core.Exceptions;

namespace Quabedor.HCD.Core.Exceptions
{
	/// <summary>
	/// Multiple threads are running.
	/// </summary>
	public class MultipleThreadDeviceException : DeviceException
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public MultipleThreadDeviceException() : base("Thread is running, multiple threads not permitted."){}

		/// <summary>
		/// Constructor taking a custom message.
		/// </summary>
		/// <param name="message">The message describing the exception.</param>
		public MultipleThreadDeviceException( string message ) : base( message ){}

		/// <summary>
		/// Constructor taking a custom message and a reference to the inner exception.
		/// </summary>
		/// <param name="message">The message describing the exception.</param>
		/// <param name="exc">Reference to the inner exception causing this one to be thrown.</param>
		public MultipleThreadDeviceException( string message, Exception exc ) : base( message, exc ){}
	}
}
