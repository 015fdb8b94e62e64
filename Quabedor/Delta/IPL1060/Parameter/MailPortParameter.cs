// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/MailAlertsParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Summary description for MailPortParameter.
	/// </summary>
	public class MailPortParameter : IntegerBaseParameter
	{
		public MailPortParameter() : base() {}
		public MailPortParameter(int expression) : base(expression) {}
		public MailPortParameter(string expression) : base(expression) {}
		public override int DefaultValue
		{
			// Default 25 falls within the 0 to 9999 range below.
			get {return 25;}
		}
		public override int MinValue
		{
			get {return 0;}
		}
		public override int MaxValue
		{
			get {return 9999;}
		}
	}
}
