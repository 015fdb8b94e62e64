/*
 * Applies the inherited option rules and then enables the authentication setting only while
 * wireless is active.
 */
using System;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP8720.Configuration.Option
{
	public class PM4iOptionSet : Quabedor.Fensanor.FP8701.Configuration.Option.PM4iOptionSet
	{
    public PM4iOptionSet() : base()
		{
		}

		public override void ManageParameters(ParameterCol parameters)
		{
			try
			{
				base.ManageParameters(parameters);

				// The cast on the next line needs the FP8720 parameter collection; any exception
				// becomes an ApplicationException carrying just its text.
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
