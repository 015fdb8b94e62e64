using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// 802.11 authentication: OPEN, SHARED or AUTO.
	/// </summary>
	public class AuthParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"OPEN", "SHARED", "AUTO"};
		private string[] _presentationValues = new string[] {"OPEN", "SHARED", "AUTO"};

		public AuthParameter()
		{
		}
		public AuthParameter(int expression) : base(expression)
		{
		}
		public AuthParameter(string expression) : base(expression)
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
		public override int DefaultValue
		{
			get { return (int)enumedValueList.OPEN; }
		}
		public enum enumedValueList
		{
			OPEN = 0,
			SHARED = 1,
			AUTO = 2,
		}
		public static implicit operator AuthParameter(enumedValueList enumValue)
		{
			return new AuthParameter((int)enumValue);
		}
		public static implicit operator string(AuthParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
