/*
 * The second server common name as free text, empty by default, with no input pattern.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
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
