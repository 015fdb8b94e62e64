/*
 * Extends the FP8710 option set. ManageParameters lets the base class process the collection, then
 * sets AuthenticationWithoutAuto.Active from the inherited IsWlanActive value.
 */
using System;

using Quabedor.Fensanor.Res;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fensanor.FP8720.Configuration.Option
{
	public class PF4iOptionSet : FP8710.Configuration.Option.PF4iOptionSet
	{
		public PF4iOptionSet() : base() { }

        override public void ManageParameters(ParameterCol parameters)
		{
			try
			{
                base.ManageParameters(parameters);
                // Authentication without AUTO(password)
                parameters.AuthenticationWithoutAuto.Active = IsWlanActive;
			}
			catch (Exception e)
			{
                // Wraps any failure in an ApplicationException whose message is "Error", a newline
                // and the original exception's full text; the original is not set as its
                // InnerException.
                throw new ApplicationException(string.Format("Error\n{0}", e.ToString()));
			}
		}
	}
}
