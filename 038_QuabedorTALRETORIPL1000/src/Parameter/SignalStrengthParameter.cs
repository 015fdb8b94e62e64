/*
 * Signal strength kept as plain text with an empty default. It overrides ReadOnly to report true.
 */
using Quabedor.TALRETOR.IPL1000.Shared;

namespace Quabedor.TALRETOR.IPL1000.Parameter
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
