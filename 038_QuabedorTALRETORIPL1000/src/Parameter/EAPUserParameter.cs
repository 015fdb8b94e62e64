namespace Quabedor.TALRETOR.IPL1000.Parameter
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
