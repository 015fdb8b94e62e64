/*
 * A free-text state setting whose default is the empty string.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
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
