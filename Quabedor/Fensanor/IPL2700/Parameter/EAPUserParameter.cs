// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/EAPUserParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
namespace Quabedor.Fensanor.IPL2700.Parameter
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
