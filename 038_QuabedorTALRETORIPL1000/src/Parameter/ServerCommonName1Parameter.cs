/*
 * The first server common name as free text, empty by default, with no input pattern.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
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
