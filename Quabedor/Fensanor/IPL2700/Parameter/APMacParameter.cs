// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/APMacParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * Holds the APMac value as plain text, with an empty default and no input pattern.
 */
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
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
