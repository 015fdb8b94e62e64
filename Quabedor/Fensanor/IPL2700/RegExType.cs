// Joined from 038_QuabedorTALRETORIPL1000/src/RegExType.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * Pairs a setting name with the pattern that extracts its value; both are fixed at construction
 * and can only be read.
 */
namespace Quabedor.Fensanor.IPL2700
{
	public class RegExType
	{
		#region Privates
		private string _name;
		private string _regex;
		#endregion
		#region Constructor
		public RegExType(string name, string regex)
		{
			_name		=	name;
			_regex		=	regex;
		}
		#endregion
		#region Properties
		public string Name
		{
			get
			{
				return _name;
			}
		}
		public string RegEx
		{
			get
			{
				return _regex;
			}
		}
		#endregion
	}
}
