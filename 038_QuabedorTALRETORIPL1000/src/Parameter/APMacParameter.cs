/*
 * Holds the APMac value as plain text, with an empty default and no input pattern.
 */
using Quabedor.TALRETOR.IPL1000.Shared;

namespace Quabedor.TALRETOR.IPL1000.Parameter
{
	public class APMacParameter : StringBaseParameter
	{
		public APMacParameter()
		{
		}
		public APMacParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get{return "";}
		}
	
	}
}
