namespace Quabedor.TALRETOR.IPL1000.Parameter
{
	public class PSKParameter : StringBaseParameter
	{
		public PSKParameter()
		{
		}
		public PSKParameter(string expression) : base(expression)
		{
		}

		public override string ValidateExp
		{
			get{return "^.{8,64}$|^.{0}$";}
		}
	
		public override string DefaultValue
		{
			get{return "";}
		}
	
	}
}
