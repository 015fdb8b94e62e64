/*
 * Defines the exceptions raised when a command fails: CommandException derives from
 * ApplicationException and every other class here derives from it, so one catch of
 * CommandException handles all of them. Every parameterless constructor in the file supplies a
 * fixed default message.
 */
using System;
using static Quabedor.Fingerprint.Core.Proxy.Command;

namespace Quabedor.Fingerprint.Core.Exceptions
{
	public class  CommandException: System.ApplicationException
	{
		public CommandException(): base ("Error in Command Execute.")
		{
		}

		public CommandException(string message): base(message)
		{}
		
		public CommandException(string message, Exception exc): base(message, exc)
		{}
	}

	public class DeviceNotResponsdingException: CommandException
	{
		public DeviceNotResponsdingException(): base ("Device is not responding.")
		{
		}

		public DeviceNotResponsdingException(string message): base(message)
		{}
	}	

	public class ProtocolException: CommandException
	{
		public ProtocolException(): base ("Error in protocol (Fingrerprint).")
		{
		}

		public ProtocolException(string message): base(message)
		{}

		public ProtocolException(string message, Exception exc): base(message, exc)
		{}
	}

	public class  UserAbortException: CommandException
	{
		public UserAbortException(): base ("User abort.")
		{
		}

		public UserAbortException(string message): base(message)
		{}
	}

	public class DeviceInterpretatorException : CommandException
	{
		/// <summary>
		/// Keeps the whole array passed in, though only its first entry shapes the message.
		/// </summary>
		public readonly DeviceInterpretatorError[] Error;

		/// <summary>
		/// The array must be non-null with at least one entry, since element zero is read while
		/// building the message; for ErrCode 12 and Description "Busy" the message is "Busy (Error
		/// code:12)" followed by a newline.
		/// </summary>
		public DeviceInterpretatorException(DeviceInterpretatorError[] error)
			: base(string.Format("{1} (Error code:{0})\n", error[0].ErrCode, error[0].Description))
		{
			Error = error;
		}
	}

	public class ConnectionException: CommandException 
	{
		public ConnectionException(): base ("Can't connect to printer")
		{
		}
					
		public ConnectionException(string message): base(message)
		{}
					
		public ConnectionException(string message, Exception exc): base(message, exc)
		{}
	}

}
