/*
 * Extends the FP1120 PB50 option handling so that, after the base class has managed the
 * parameters, the BTReserve parameter's active flag is set to match the BTEncrypt parameter's
 * flag.
 */
using System;

using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Configuration.Resource;

namespace Quabedor.Carnival.FP1130.Configuration.Option
{
	#region Header
	/// <summary>
	/// PB50 Option Set
	/// </summary>
	#endregion

	public class PB50OptionSet : Quabedor.Carnival.FP1120.Configuration.Option.PB50OptionSet
	{
		#region Constructor
		
		public PB50OptionSet() : base() {
		}

		#endregion

		#region Method
		
		public override void ManageParameters(ParameterCol parameters){
			// Exceptions from the base call are outside the try block, so they propagate
			// unwrapped.
			base.ManageParameters(parameters);
			try{
				parameters.BTReserve.Active = parameters.BTEncrypt.Active;
			}
			catch(Exception exception){
				// Any exception from the copy is rethrown as an ApplicationException carrying the
				// original's full text.
				throw new ApplicationException(
					string.Format("Error\n{0}" , exception.ToString())
				);
			}
		}
		#endregion
	}
}
