// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/AlertsMessageParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * Alert message text whose default is the text it was constructed with, or empty when the
 * parameterless constructor is used.
 */
namespace Quabedor.Fensanor.IPL2700.Parameter
{
	public class AlertsMessageParameter : StringBaseParameter
	{
		string _defaultValue = "";

		public AlertsMessageParameter()
		{
		}

		public AlertsMessageParameter(string expression) : base(expression)
		{
			_defaultValue = expression;
		}

		public override string DefaultValue
		{
			get{return _defaultValue;}
		}
	}
}
