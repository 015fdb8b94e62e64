using System;
using Quabedor.Fingerprint.Core.Exceptions;
using static Quabedor.DALDEBEX.Core.Proxy.Command;

namespace Quabedor.DALDEBEX.Core.Exceptions
{
	/// <summary>
	/// The DaldeBex printer answered a command with "Error n: text". Carries the parsed errors of
	/// the reply; the other command errors are the Fingerprint core's (CommandException and its
	/// subtypes), which this one derives from as well.
	/// </summary>
	public class DeviceInterpretatorException : CommandException
	{
		public readonly DeviceInterpretatorError[] Error;

		/// <summary>
		/// Message uses only the first entry, so the array must hold at least one element.
		/// </summary>
		public DeviceInterpretatorException(DeviceInterpretatorError[] error)
			: base(string.Format("{1} (Error code:{0})\n", error[0].ErrCode, error[0].Description))
		{
			Error = error;
		}
	}
}
