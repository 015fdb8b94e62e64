// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/OuterNameParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/OuterNameParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
namespace Quabedor.Delta.IPL1060.Parameter
{
	public class OuterNameParameter : StringBaseParameter
	{
		public OuterNameParameter()
		{
		}
		public OuterNameParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get{return "anonymous";}
		}
	
	
	}
}
