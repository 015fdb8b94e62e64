// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/PACActionParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// What to do with the PAC file: keep the current one or install a new one.
	/// </summary>
	public class PACActionParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"Current", "Install New"};

		public PACActionParameter()
		{
		}
		public PACActionParameter(int expression) : base(expression)
		{
		}
		public PACActionParameter(string expression) : base(expression)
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
			get { return (int)enumedValueList.PACAction_UseCurrent; }
		}
		public enum enumedValueList
		{
			PACAction_UseCurrent = 0,
			PACAction_InstallNew = 1,
		}
		public static implicit operator PACActionParameter(enumedValueList enumValue)
		{
			return new PACActionParameter((int)enumValue);
		}
		public static implicit operator string(PACActionParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
