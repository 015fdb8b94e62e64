/*
 * DeviceException derives from ApplicationException and is the base of
 * CommunicationDeviceException, LoginDeviceException, MultipleThreadDeviceException and
 * SnMismatchDeviceException, so catching it covers all four. ConnectionLostException stands apart,
 * deriving straight from ApplicationException, so a DeviceException handler does not catch it.
 */
using System;

namespace Quabedor.Fingerprint.Core.Exceptions
{
	public class DeviceException : System.ApplicationException
	{
		/// <summary>
		/// Passes no message, so Message falls back to the default text supplied by the base
		/// exception class; the parameterless constructors of the communication, login and
		/// SnMismatch variants behave the same way.
		/// </summary>
		public DeviceException()
		{
		}

		public DeviceException(string message)
			: base(message)
		{
		}

		public DeviceException(string message, Exception exc)
			: base(message, exc)
		{
		}
	}

	public class CommunicationDeviceException : DeviceException
	{
		public CommunicationDeviceException()
		{
		}

		public CommunicationDeviceException(string message) : base(message)
		{
		}

		public CommunicationDeviceException(string message, Exception exc)
			: base(message, exc)
		{
		}
	}

	public class ConnectionLostException: System.ApplicationException
	{
		public ConnectionLostException(): base ("Connection was lost.")
		{
		}
					
		public ConnectionLostException(string message): base(message)
		{}
					
		public ConnectionLostException(string message, Exception exc): base(message, exc)
		{}
	}
			
	public class LoginDeviceException : DeviceException
	{
		public LoginDeviceException()
		{
		}

		public LoginDeviceException(string message) : base(message)
		{
		}

		public LoginDeviceException(string message, Exception exc)
			: base(message, exc)
		{
		}
	}

	public class MultipleThreadDeviceException : DeviceException
	{
		/// <summary>
		/// Unlike its DeviceException siblings, its parameterless constructor supplies a fixed
		/// message.
		/// </summary>
		public MultipleThreadDeviceException(): base ("Thread is running, multiple threads not permitted.")
		{
		}

		public MultipleThreadDeviceException(string message)
			: base(message)
		{
		}

		public MultipleThreadDeviceException(string message, Exception exc)
			: base(message, exc)
		{
		}
	}
		
	public class SnMismatchDeviceException : DeviceException
	{
		public SnMismatchDeviceException()
		{
		}

		public SnMismatchDeviceException(string message)
			: base(message)
		{
		}

		public SnMismatchDeviceException(string message, Exception exc)
			: base(message, exc)
		{
		}
	}
}
