/*
 * After the inherited option rules, turns the authentication setting on or off to match whether
 * wireless is active.
 */
using System;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP8720.Configuration.Option
{
	public class PX6iOptionSet : Quabedor.Fensanor.FP8701.Configuration.Option.PX6iOptionSet
	{
		public PX6iOptionSet() : base()
		{
		}

		public override void ManageParameters(ParameterCol parameters)
		{
			try
			{
				base.ManageParameters(parameters);

				// The next cast requires the FP8720 parameter collection; any failure is rethrown
				// as an ApplicationException that carries only its text.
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
