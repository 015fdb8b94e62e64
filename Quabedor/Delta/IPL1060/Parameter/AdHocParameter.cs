// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/AdHocParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Wireless network mode: ADHOC or INFRA (infrastructure); the radio channel is sent only in ad-hoc mode (index 0).
	/// </summary>
	public class AdHocParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"ADHOC", "INFRA"};

		public AdHocParameter()
		{
		}
		public AdHocParameter(int expression) : base(expression)
		{
		}
		public AdHocParameter(string expression) : base(expression)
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
		public override int DefaultValue
		{
			get { return (int)enumedValueList.INFRA; }
		}
		public enum enumedValueList
		{
			ADHOC = 0,
			INFRA = 1,
		}
		public static implicit operator AdHocParameter(enumedValueList enumValue)
		{
			return new AdHocParameter((int)enumValue);
		}
		public static implicit operator string(AdHocParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
