/*
 * Holds an image's type, either bitmap or unknown, as an enumerated parameter with implicit
 * conversions to and from enum values and names.
 */
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for ImageType.
    /// </summary>
    public class ImageTypeParameter : EnumeratedBaseParameter
    {
        /// <summary>
        /// Each printer string equals its index: BITMAP_IMAGE at position 0 sends "0",
        /// UNKNOWN_IMAGE at 1 sends "1".
        /// </summary>
        private string[] _printerValues = new string[] { "0", "1" };

        public ImageTypeParameter()
            : base()
        {
        }

        public ImageTypeParameter(int expression)
            : base(expression)
        {
        }

        public ImageTypeParameter(string expression)
            : base(expression)
        {
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        /// <summary>
        /// The default is BITMAP_IMAGE, position 0, so the default maps to printer string "0".
        /// </summary>
        public override int DefaultValue
        {
            get { return (int)enumedValueList.BITMAP_IMAGE; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public static implicit operator ImageTypeParameter(enumedValueList enumValue)
        {
            return new ImageTypeParameter((int)enumValue);
        }

        public static implicit operator ImageTypeParameter(string enumValueName)
        {
            return new ImageTypeParameter(enumValueName);
        }

        public static implicit operator string(ImageTypeParameter parameter)
        {
            return parameter.ToString();
        }

        /// <summary>
        /// Enumerated list of valid values used in printing. Matches the index into PrinterValues
        /// </summary>
        public enum enumedValueList
        {
            /// <summary>
            /// Member order fixes the printer string; inserting a member before UNKNOWN_IMAGE would
            /// change what an existing value sends.
            /// </summary>
            BITMAP_IMAGE,
            UNKNOWN_IMAGE
        }
    }
}
