/*
 * The wireless region as the printer reports it (REGION=), as text; empty by default.
 */
namespace Quabedor.Delta.IPL1060.Parameter
{
	public class Region2Parameter : StringBaseParameter
	{
		public Region2Parameter()
		{
		}
		public Region2Parameter(string expression) : base(expression)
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
