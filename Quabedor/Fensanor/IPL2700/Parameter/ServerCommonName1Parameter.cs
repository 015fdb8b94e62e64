// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/ServerCommonName1Parameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * The first server common name as free text, empty by default, with no input pattern.
 */
namespace Quabedor.Fensanor.IPL2700.Parameter
{
	public class ServerCommonName1Parameter : StringBaseParameter
	{
		public ServerCommonName1Parameter()
		{
		}
		public ServerCommonName1Parameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get{return "";}
		}
	
	}
}
