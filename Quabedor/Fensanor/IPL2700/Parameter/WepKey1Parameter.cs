// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/WepKey1Parameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * A protected WEP key text, empty by default.
 */
namespace Quabedor.Fensanor.IPL2700.Parameter
{
	public class WepKey1Parameter : StringBaseParameter
	{
		public WepKey1Parameter()
		{
		}
		public WepKey1Parameter(string expression) : base(expression)
		{
		}
		/// <summary>
		/// Allows "0x" followed by 26 or 10 hex digits, exactly 13 or 5 word characters, or an
		/// empty string.
		/// </summary>
		public override string ValidateExp
		{
      get{return "((?:\\b0x[0-9a-fA-F]{26}\\b)|(?:\\b0x[0-9a-fA-F]{10}\\b)|(?:\\b\\w{13}\\b)|(?:\\b\\w{5}\\b)|^.{0}$)";}
		}
	
		public override string DefaultValue
		{
			get{return "";}
		}
	
		public override bool Protected
		{
			get{return true;}
		}
	}
}
