/*
 * The active channel kept as plain text, with an empty default and no input pattern.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
	public class ActiveChannelParameter : StringBaseParameter
	{
		public ActiveChannelParameter()
		{
		}
		public ActiveChannelParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get{return "";}
		}
	
	}
}
