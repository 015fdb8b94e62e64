/*
 * After the inherited rules run, marks the authentication setting active exactly when wireless is
 * active.
 */
using System;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP8720.Configuration.Option
{
	public class PF2iOptionSet : Quabedor.Fensanor.FP8701.Configuration.Option.PF2iOptionSet
	{
		public PF2iOptionSet() : base()
		{
		}

		public override void ManageParameters(ParameterCol parameters)
		{
			try
			{
				base.ManageParameters(parameters);

				// The next cast needs the FP8720 parameter collection; any failure here or in the
				// base is rethrown as an ApplicationException holding only its text.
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
