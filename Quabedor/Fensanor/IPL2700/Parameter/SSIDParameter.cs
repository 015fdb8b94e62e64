// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/SSIDParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * The SSID as text, empty by default.
 */
namespace Quabedor.Fensanor.IPL2700.Parameter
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
