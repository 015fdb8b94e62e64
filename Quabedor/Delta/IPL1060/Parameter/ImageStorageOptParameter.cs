/*
 * Chooses whether an image is stored by magnification or by width and height, as an enumerated
 * parameter with two printer strings and implicit conversions to and from enum values and names.
 */
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Summary description for ImageStorageOpt.
	/// </summary>
	public class ImageStorageOptParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer strings are one more than the enum position: MAGNIFICATION at 0 sends "1",
		/// WIDTH_HEIGHT at 1 sends "2".
		/// </summary>
		private string[] _printerValues = new string[]{"1","2"};

		public ImageStorageOptParameter()
			: base()
		{
		}

		public ImageStorageOptParameter(int expression)
			: base(expression)
		{
		}

		public ImageStorageOptParameter(string expression)
			: base(expression)
		{
		}

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}

		/// <summary>
		/// The default, MAGNIFICATION, is position 0 and so maps to printer string "1".
		/// </summary>
		public override int DefaultValue
		{
			get { return (int)enumedValueList.MAGNIFICATION; }
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		public static implicit operator ImageStorageOptParameter(enumedValueList enumValue)
		{
			return new ImageStorageOptParameter((int)enumValue);
		}

		public static implicit operator ImageStorageOptParameter(string enumValueName)
		{
			return new ImageStorageOptParameter(enumValueName);
		}

		public static implicit operator string(ImageStorageOptParameter parameter)
		{
			return parameter.ToString();
		}

		/// <summary>
		/// Enumerated list of valid values used in printing. Matches the index into PrinterValues
		/// </summary>
		public enum enumedValueList
		{
			MAGNIFICATION,
			WIDTH_HEIGHT
		}
	}
}
