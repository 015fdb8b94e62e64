// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/RoamingParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Roaming level; the printer takes 1..3 or 0 for off, the dialog shows the level names.
	/// </summary>
	public class RoamingParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"1", "2", "3", "0"};
		private string[] _presentationValues = new string[] {"Level1 - Standard", "Level2 - More Reluctant", "Level3 - Very Reluctant", "Roaming Off"};

		public RoamingParameter()
		{
		}
		public RoamingParameter(int expression) : base(expression)
		{
		}
		public RoamingParameter(string expression) : base(expression)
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
			get { return (int)enumedValueList.Roaming_Level1; }
		}
		public enum enumedValueList
		{
			Roaming_Level1 = 0,
			Roaming_Level2 = 1,
			Roaming_Level3 = 2,
			Roaming_Off = 3,
		}
		public static implicit operator RoamingParameter(enumedValueList enumValue)
		{
			return new RoamingParameter((int)enumValue);
		}
		public static implicit operator string(RoamingParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
