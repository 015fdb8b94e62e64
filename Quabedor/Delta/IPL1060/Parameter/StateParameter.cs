// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/StateParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/StateParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * A free-text state setting whose default is the empty string.
 */
namespace Quabedor.Delta.IPL1060.Parameter
{
	public class StateParameter : StringBaseParameter
	{
		public StateParameter()
		{
		}
		public StateParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get{return "";}
		}
	
	}
}
