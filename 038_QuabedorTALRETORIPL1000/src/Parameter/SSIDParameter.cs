/*
 * The SSID as text, empty by default.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
{
	public class SSIDParameter : StringBaseParameter
	{
		public SSIDParameter()
		{
		}
		public SSIDParameter(string expression) : base(expression)
		{
		}
		/// <summary>
		/// Allows up to 32 units, each either a word character or a percent sign plus two hex
		/// digits; for example, "%41" counts as one unit.
		/// </summary>
		public override string ValidateExp
		{
			get{return "(?:(?:%[0-9a-fA-F][0-9a-fA-F])|(?:\\w)){0,32}";}
		}
	
		public override string DefaultValue
		{
			get{return "";}
		}
	
	}
}
