/*
 * Runs the inherited option rules, then ties the authentication setting's Active flag to whether
 * wireless is active.
 */
using System;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP8720.Configuration.Option
{
	public class PF4iOptionSet : Quabedor.Fensanor.FP8701.Configuration.Option.PF4iOptionSet
	{
		public PF4iOptionSet() : base()
		{
		}

		public override void ManageParameters(ParameterCol parameters)
		{
			try
			{
				base.ManageParameters(parameters);

				// The following cast requires the FP8720 parameter collection; every exception is
				// rewrapped as an ApplicationException built from its text alone.
				bool wlanActive = IsWlanActive;

				((Quabedor.Fensanor.FP8720.Configuration.Parameter.ParameterCol)parameters).Authentication.Active =  wlanActive;
			}
			catch(Exception e)
			{
				throw new ApplicationException(string.Format("Error\n{0}",e.ToString()));
			}
		}
	}
}
