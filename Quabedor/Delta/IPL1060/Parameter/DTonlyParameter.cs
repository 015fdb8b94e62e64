/*
 * The paper type of a direct-thermal-only printer (IPL 220 and 440: "Paper Type="), as text;
 * empty by default.
 */
namespace Quabedor.Delta.IPL1060.Parameter
{
	public class DTonlyParameter : StringBaseParameter
	{
		public DTonlyParameter()
		{
		}
		public DTonlyParameter(string expression) : base(expression)
		{
		}
		public override string ValidateExp
		{
			get{return ".*";}
		}

		public override string DefaultValue
		{
			get{return "";}
		}
	}
}
