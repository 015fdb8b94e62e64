// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/SignalStrengthParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * Signal strength kept as plain text with an empty default. It overrides ReadOnly to report true.
 */
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	public class SignalStrengthParameter : StringBaseParameter
	{
		public SignalStrengthParameter()
		{
		}
		public SignalStrengthParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get{return "";}
		}
	
		public override bool ReadOnly
		{
			get{return true;}
		}	
	}
}
