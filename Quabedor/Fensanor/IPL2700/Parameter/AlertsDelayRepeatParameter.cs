// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/AlertsDelayRepeatParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * An integer alert delay or repeat count limited to 0 through 9999. Its default is the value it
 * was constructed with, or 1 if none was given.
 */
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Wrapper class for number values supported in TALRETOR_OT's AlertsDelayRepeatParameter enumerated type.
	/// </summary>
	public class AlertsDelayRepeatParameter : IntegerBaseParameter
	{
		int _defaultValue = 1;

		public AlertsDelayRepeatParameter()
		{
		}

		public AlertsDelayRepeatParameter(int expression): base(expression)
		{
			_defaultValue = expression;
		}

		public AlertsDelayRepeatParameter(string expression) : base(expression)
		{
			// int.Parse throws FormatException on non-numeric text such as "abc"; "10" makes 10
			// the default.
			_defaultValue = int.Parse(expression);
		}

		public override int DefaultValue
		{
			get{return _defaultValue;}
		}

		public override int MinValue
		{
			get{return 0;}
		}

		public override int MaxValue
		{
			get{return 9999;}
		}
	}
}
