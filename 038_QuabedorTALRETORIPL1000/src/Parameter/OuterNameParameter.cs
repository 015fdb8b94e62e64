namespace Quabedor.TALRETOR.IPL1000.Parameter
{
	public class OuterNameParameter : StringBaseParameter
	{
		public OuterNameParameter()
		{
		}
		public OuterNameParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get{return "anonymous";}
		}
	
	
	}
}
