/*
 * A country unlock code kept as text, empty by default, that overrides Protected to report true.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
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
