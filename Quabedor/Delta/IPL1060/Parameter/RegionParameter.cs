// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/RegionParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Radio regulatory region.
	/// </summary>
	public class RegionParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"USA (FCC)", "Canada (IC)", "EU (ETSI)", "Japan (MKK)"};
		private string[] _presentationValues = new string[] {"USA (FCC)", "Canada (IC)", "EU (ETSI)", "Japan (MKK)"};

		public RegionParameter()
		{
		}
		public RegionParameter(int expression) : base(expression)
		{
		}
		public RegionParameter(string expression) : base(expression)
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
			get { return (int)enumedValueList.Region_USA; }
		}
		public enum enumedValueList
		{
			Region_USA = 0,
			Region_Canada = 1,
			Region_EU = 2,
			Region_Japan = 3,
		}
		public static implicit operator RegionParameter(enumedValueList enumValue)
		{
			return new RegionParameter((int)enumValue);
		}
		public static implicit operator string(RegionParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
