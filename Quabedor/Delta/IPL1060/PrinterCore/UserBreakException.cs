using System;

namespace Quabedor.Delta.IPL1060.PrinterCore{
	/// <summary>
	/// Custom execption that wraps user break. 
	/// </summary>
	public class UserBreakException:ApplicationException{
		/// <summary>
		/// Derives from ApplicationException, so handlers can tell a user break apart from system
		/// errors.
		/// </summary>
		public UserBreakException() : base(){}
		public UserBreakException(string message) : base(message){}
		public UserBreakException(string message, Exception inner) : base(message,inner){}
	}
}
