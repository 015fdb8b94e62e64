// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/EAPUserParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/EAPUserParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
namespace Quabedor.Delta.IPL1060.Parameter
{
	public class EAPUserParameter : StringBaseParameter
	{
		public EAPUserParameter()
		{
		}
		public EAPUserParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get{return "anonymous";}
		}
	
	}
}
