/*
 * Applies the base option rules first, then sets the authentication setting active exactly when
 * wireless is active.
 */
using System;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP8720.Configuration.Option
{
	public class PX4iOptionSet : Quabedor.Fensanor.FP8701.Configuration.Option.PX4iOptionSet
	{
		public PX4iOptionSet() : base()
		{
		}

		public override void ManageParameters(ParameterCol parameters)
		{
			try
			{
				base.ManageParameters(parameters);

				// The following cast needs the FP8720 parameter collection; any exception, base
				// ones included, is rethrown as an ApplicationException with only its text.
				bool wlanActive = IsWlanActive;

				((Quabedor.Fensanor.FP8720.Configuration.Parameter.ParameterCol)parameters).Authentication.Active = wlanActive;
			}
			catch(Exception e)
			{
				throw new ApplicationException(string.Format("Error\n{0}",e.ToString()));
			}
		}
	}
}
