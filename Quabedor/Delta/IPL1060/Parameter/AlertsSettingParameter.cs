// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/AlertsSettingParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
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
