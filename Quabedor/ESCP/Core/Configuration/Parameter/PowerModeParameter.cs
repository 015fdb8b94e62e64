using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Wireless power mode. The printer sends "0" to "2", and the user sees the descriptive names
	/// at the same position.
	/// </summary>
	public class PowerModeParameter : EnumeratedParameterBase
	{
		public PowerModeParameter()
		{
		}

		public PowerModeParameter(int expression)
			: base(expression)
		{
		}

		public PowerModeParameter(string expression)
			: base(expression)
		{
		}

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		protected override string[] GetPresentationValueArray()
		{
			return _presentationValues;
		}

		/// <summary>
		/// The printer digits and the presentation names are paired by index and follow the enum
		/// order, for example "1" with "Power Saving".
		/// </summary>
		string[] _printerValues = new string[] { "0", "1", "2" };
		string[] _presentationValues = new string[] { "Constant Awake Mode", "Power Saving", "Fast Power Saving" };

		public enum enumedValueList
		{
			Constant_Awake = 0,
			Power_Saving = 1,
			Fast_Power_Saving = 2,
		}

		public override int DefaultValue
		{
			// Constant awake mode is the default.
			get { return (int)enumedValueList.Constant_Awake; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}		

		public static implicit operator string(PowerModeParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
