// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/OuterNameParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
namespace Quabedor.Fensanor.IPL2700.Parameter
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
