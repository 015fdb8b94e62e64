/*
 * Defines the exception types of the device layer. CommandException and its subclasses cover
 * command execution, no response, protocol, user abort, interpreter and connection errors.
 * DeviceException and its subclasses cover device-level problems such as a busy worker thread, a
 * failed login and a serial number mismatch. ConnectionLostException stands apart under
 * ApplicationException, so handlers for either family do not catch it.
 */
using System;
using Quabedor.Fingerprint.Core.Proxy.Command;

namespace Quabedor.Fingerprint.Core.Exceptions
{
	public class CommandException : ApplicationException 
	{
		public CommandException() : base("Error in Command Execute.")
		{
		}

		public CommandException(string message) : base(message)
		{
		}

		public CommandException(string message, Exception exc) : base(message, exc)
		{
		}
	}

	/// <summary>
	/// Derives from CommandException, so a catch for CommandException also takes the not-responding
	/// case.
	/// </summary>
	public class DeviceNotResponsdingException : CommandException 
	{
		public DeviceNotResponsdingException() : base("Device is not responding.")
		{
		}

		public DeviceNotResponsdingException(string message) : base(message)
		{
		}
	}

	public class ProtocolException : CommandException 
	{
		public ProtocolException() : base("Error in protocol (Fingrerprint).")
		{
		}

		public ProtocolException(string message) : base(message)
		{
		}

		public ProtocolException(string message, Exception exc) : base(message, exc)
		{
		}
	}

	public class UserAbortException : CommandException 
	{
		public UserAbortException() : base("User abort.")
		{
		}

		public UserAbortException(string message) : base(message)
		{
		}
	}

	public class DeviceInterpretatorException : CommandException 
	{
		public readonly DeviceInterpretatorError[] Error;

		/// <summary>
		/// Builds the message from the first error only, as "Description (Error code:N)"; an empty
		/// array throws while the message is formatted, and the full array stays available in
		/// Error.
		/// </summary>
		public DeviceInterpretatorException(DeviceInterpretatorError[] error) : 
			base(string.Format("{1} (Error code:{0})\n", 
			error[0].ErrCode,
			error[0].Description))
		{
			this.Error=error;
		}
	}

	public class ConnectionException : CommandException 
	{
		public ConnectionException() : base("Can't connect to printer")
		{
		}

		public ConnectionException(string message) : base(message)
		{
		}

		public ConnectionException(string message, Exception exc) : base(message, exc)
		{
		}
	}

	public class DeviceException : ApplicationException
	{
		/// <summary>
		/// Without a message, the base class supplies its default text, unlike the CommandException
		/// family, which sets a fixed one.
		/// </summary>
		public DeviceException()
		{
		}

		public DeviceException(string message) : base(message)
		{
		}

		public DeviceException(string message, Exception exc) : base(message, exc)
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

		public CommunicationDeviceException(string message, Exception exc) : base(message, exc)
		{
		}
	}


	public class ConnectionLostException : ApplicationException 
	{
		public ConnectionLostException() : base("Connection was lost.")
		{
		}

		public ConnectionLostException(string message) : base(message)
		{
		}

		public ConnectionLostException(string message, Exception exc) : base(message, exc)
		{
		}
	}

	public class LoginDeviceException : DeviceException
	{
		public LoginDeviceException()
		{
		}

		public LoginDeviceException(string message) : base(message)
		{
		}

		public LoginDeviceException(string message, Exception exc) : base(message, exc)
		{
		}
	}

	/// <summary>
	/// Thrown by PQWizardSupport when a print starts while the device's worker thread slot is still
	/// taken.
	/// </summary>
	public class MultipleThreadDeviceException : DeviceException
	{
		public MultipleThreadDeviceException() : base("Thread is running, multiple threads not permitted.")
		{
		}

		public MultipleThreadDeviceException(string message) : base(message)
		{
		}

		public MultipleThreadDeviceException(string message, Exception exc) : base(message, exc)
		{
		}
	}

	public class SnMismatchDeviceException : DeviceException
	{
		public SnMismatchDeviceException()
		{
		}

		public SnMismatchDeviceException(string message) : base(message)
		{
		}

		public SnMismatchDeviceException(string message, Exception exc) : base(message, exc)
		{
		}
	}
}
