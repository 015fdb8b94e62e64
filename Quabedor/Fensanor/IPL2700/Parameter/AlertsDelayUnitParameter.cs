// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/AlertsDelayUnitParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Wrapper class for values supported in TALRETOR_OT's AlertsDelayUnitParameter enumerated type.
	/// </summary>
	public class AlertsDelayUnitParameter : EnumeratedBaseParameter
	{
		private int _defaultValue = 1;
		private string[] _printerValues = new string[] {"occurrences", "seconds"};
		public AlertsDelayUnitParameter()
		{
		}
		public AlertsDelayUnitParameter(int expression): base(expression)
		{
			_defaultValue = expression;
		}
		public AlertsDelayUnitParameter(string expression) : base(expression)
		{
			// The name is turned into its value through the base's GetEnumValue.
			_defaultValue = GetEnumValue(expression);
		}
		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}
		public override int DefaultValue
		{
			get{return _defaultValue;}
		}
		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}
		public enum enumedValueList
		{
			occurrences = 0,
			seconds = 1,		
		}
#region Operators
		public static implicit operator AlertsDelayUnitParameter(enumedValueList enumValue) 
		{
			return new AlertsDelayUnitParameter((int)enumValue);
		}

		public static implicit operator AlertsDelayUnitParameter(string enumValueName) 
		{
			return new AlertsDelayUnitParameter(enumValueName);
		}

		public static implicit operator string(AlertsDelayUnitParameter parameter) 
		{
			return parameter.ToString();
		}
#endregion		
	}
}
