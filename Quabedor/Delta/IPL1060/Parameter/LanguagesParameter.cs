/*
 * The printer languages the printer reports (LANGUAGES=, a comma separated list), empty by default.
 */
namespace Quabedor.Delta.IPL1060.Parameter
{
	public class LanguagesParameter : StringBaseParameter
	{
		public LanguagesParameter()
		{
		}
		public LanguagesParameter(string expression) : base(expression)
		{
		}
		/// <summary>
		/// Empty, or words separated by commas.
		/// </summary>
		public override string ValidateExp
		{
			get{return "(\\w+(,\\w+)*)?";}
		}

		public override string DefaultValue
		{
			get{return "";}
		}
	}
}
