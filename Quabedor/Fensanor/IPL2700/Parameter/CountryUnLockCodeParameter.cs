// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/CountryUnLockCodeParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * A country unlock code kept as text, empty by default, that overrides Protected to report true.
 */
namespace Quabedor.Fensanor.IPL2700.Parameter
{
	public class CountryUnLockCodeParameter : StringBaseParameter
	{
		public CountryUnLockCodeParameter()
		{
		}
		public CountryUnLockCodeParameter(string expression) : base(expression)
		{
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
