// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/FontStorageOptParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Font storage option code passed to the font converter (wStorageOpt), as ImageStorageOptParameter.
	/// </summary>
	public class FontStorageOptParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[] {"1", "2"};
		private string[] _presentationValues = new string[] {"Point Size", "Magnification"};

		public FontStorageOptParameter()
		{
		}
		public FontStorageOptParameter(int expression) : base(expression)
		{
		}
		public FontStorageOptParameter(string expression) : base(expression)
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
			get { return (int)enumedValueList.FontStorage_PointSize; }
		}
		public enum enumedValueList
		{
			FontStorage_PointSize = 0,
			FontStorage_Magnification = 1,
		}
		public static implicit operator FontStorageOptParameter(enumedValueList enumValue)
		{
			return new FontStorageOptParameter((int)enumValue);
		}
		public static implicit operator string(FontStorageOptParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
