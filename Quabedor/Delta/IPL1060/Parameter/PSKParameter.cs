// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/PSKParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/PSKParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
namespace Quabedor.Delta.IPL1060.Parameter
{
	public class PSKParameter : StringBaseParameter
	{
		public PSKParameter()
		{
		}
		public PSKParameter(string expression) : base(expression)
		{
		}

		public override string ValidateExp
		{
			get{return "^.{8,64}$|^.{0}$";}
		}
	
		public override string DefaultValue
		{
			get{return "";}
		}
	
	}
}
