// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/SpeedParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/SpeedParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * A speed setting held as free text, empty by default.
 */
namespace Quabedor.Delta.IPL1060.Parameter
{
	public class SpeedParameter : StringBaseParameter
	{
		public SpeedParameter()
		{
		}
		public SpeedParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get{return "";}
		}
	
	
	
	}
}
