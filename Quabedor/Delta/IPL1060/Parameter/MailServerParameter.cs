// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/MailAlertsParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Summary description for MailServerParameter.
	/// </summary>
	public class MailServerParameter : StringBaseParameter
	{
		public MailServerParameter()
			: base()
		{
		}
		public MailServerParameter(string ipAddress)
			: base(ipAddress)
		{
		}
		public static implicit operator String(MailServerParameter Value)
		{
			return Value.ToString();
		}

		public override string DefaultValue
		{
			get { return "0.0.0.0"; }
		}
	}
}
