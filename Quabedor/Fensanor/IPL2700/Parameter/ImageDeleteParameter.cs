// Joined from 033_QuabedorDeltaIPL1060/src/Parameter/ImageDeleteParameter.cs (Quabedor.Delta.IPL1060) for the callers of this family.
using System;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    /// <summary>
    /// Summary description for ImageDelete.
    /// </summary>
    public class ImageDeleteParameter : EnumeratedBaseParameter
    {
		/// <summary>
		/// Printer text is taken by enum index, so True is index 0 and must stay first in both this
		/// array and enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[]{"True","False"};

        public ImageDeleteParameter()
            : base()
        {
        }

        public ImageDeleteParameter(int expression)
            : base(expression)
        {
        }

        public ImageDeleteParameter(string expression)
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

		public override int DefaultValue
		{
			get 
			{
				// New instances start as False, so an image is kept unless the delete flag is set
				// explicitly.
				return (int)enumedValueList.False;
			}
		}
		
        public static implicit operator ImageDeleteParameter(enumedValueList enumValue)
        {
            return new ImageDeleteParameter((int)enumValue);
        }

        public static implicit operator ImageDeleteParameter(string enumValueName)
        {
            return new ImageDeleteParameter(enumValueName);
        }

        public static implicit operator string(ImageDeleteParameter parameter)
        {
            return parameter.ToString();
        }

        /// <summary>
        /// Enumerated list of valid values used in printing. Matches the index into PrinterValues
        /// </summary>
        public enum enumedValueList
        {
		   /// <summary>
		   /// Order matters: Images.RemoveDeletedImages compares ToString() against "True", which
		   /// relies on this member mapping to printer value "True".
		   /// </summary>
		   True,
		   False
        }
    }
}
