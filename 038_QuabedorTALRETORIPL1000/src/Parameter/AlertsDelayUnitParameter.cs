/*
 * Wraps the alert delay unit, occurrences or seconds, as an enumerated parameter. The default
 * starts at 1, seconds. Each constructor that takes a value replaces that default with the value
 * it was built from, so a parameter created from "occurrences" reports occurrences as its default.
 * Implicit conversions build the parameter from an enum value or text and turn it back into text.
 */
using System;
using Quabedor.TALRETOR.IPL1000.Shared;

namespace Quabedor.TALRETOR.IPL1000.Parameter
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
