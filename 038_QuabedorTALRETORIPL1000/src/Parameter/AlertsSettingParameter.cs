/*
 * Wraps an alert's enabled/disabled switch as an enumerated parameter, with "enabled" at index 0
 * and "disabled" at index 1. The default starts as 1, disabled. A constructor given a value or
 * name adopts it as the default, so each alert setting fixes its own default when creating one.
 * Implicit conversions build the parameter from an enum value or text and turn it back into text.
 */
using System;
using Quabedor.TALRETOR.IPL1000.Shared;

namespace Quabedor.TALRETOR.IPL1000.Parameter
{
	/// <summary>
	/// Wrapper class for values supported in TALRETOR_OT's AlertsSettingParameter enumerated type.
	/// </summary>
	public class AlertsSettingParameter : EnumeratedBaseParameter
	{
		private int _defaultValue = 1;
		private string[] _printerValues = new string[] {"enabled", "disabled"};
		public AlertsSettingParameter()
		{
		}
		public AlertsSettingParameter(int expression): base(expression)
		{
			_defaultValue = expression;
		}
		public AlertsSettingParameter(string expression) : base(expression)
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
			enabled = 0,
			disabled = 1,
		}
#region Operators
		public static implicit operator AlertsSettingParameter(enumedValueList enumValue) 
		{
			return new AlertsSettingParameter((int)enumValue);
		}

		public static implicit operator AlertsSettingParameter(string enumValueName) 
		{
			return new AlertsSettingParameter(enumValueName);
		}

		public static implicit operator string(AlertsSettingParameter parameter) 
		{
			return parameter.ToString();
		}
#endregion		
	}
}
