using Quabedor.HCD.Core.Exceptions;
using Quabedor.Shared;
using AppCfg = Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.Exceptions
{
	/// <summary>
	/// The device is not responding to command.
	/// </summary>
	public class DeviceNotResponsdingException : CommandException
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public DeviceNotResponsdingException() : base(AppCfg.Globals.GetString("CommandExceptions_DeviceIsNotResponding")){}

		/// <summary>
		/// Constructor.
		/// </summary>
		public DeviceNotResponsdingException( string message ) : base( message ){}
	}
}
