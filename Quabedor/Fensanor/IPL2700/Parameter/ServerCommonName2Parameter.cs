// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/ServerCommonName2Parameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * The second server common name as free text, empty by default, with no input pattern.
 */
namespace Quabedor.Fensanor.IPL2700.Parameter
{
	public class ServerCommonName2Parameter : StringBaseParameter
	{
		public ServerCommonName2Parameter()
		{
		}
		public ServerCommonName2Parameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get{return "";}
		}
	
	}
}
