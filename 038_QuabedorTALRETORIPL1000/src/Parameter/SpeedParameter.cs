/*
 * A speed setting held as free text, empty by default.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
	public class SpeedParameter : StringBaseParameter
	{
		public SpeedParameter()
		{
		}
		public SpeedParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get{return "";}
		}
	
	
	
	}
}
