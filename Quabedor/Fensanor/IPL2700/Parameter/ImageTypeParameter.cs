/*
 * Enumerated parameter with members BITMAP_IMAGE and UNKNOWN_IMAGE, defaulting to BITMAP_IMAGE,
 * with implicit conversions from an enum member or name and to a string.
 */
using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class
        ImageTypeParameter : EnumeratedBaseParameter
    {
        public ImageTypeParameter() { }
        public ImageTypeParameter(int expression) : base(expression) { }
        public ImageTypeParameter(string expression) : base(expression) { }

        public enum enumedValueList
        {
            BITMAP_IMAGE,
            UNKNOWN_IMAGE,
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        /// <summary>
        /// Printer values pair by position with the enum members, so BITMAP_IMAGE (0) sits beside
        /// "0" and UNKNOWN_IMAGE (1) beside "1".
        /// </summary>
        string[] _printerValues = new string[] { "0", "1" };

        public override int DefaultValue
        {
            get { return (int) enumedValueList.BITMAP_IMAGE; }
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

        /// <summary>
        /// Returns ToString, so a parameter can be used wherever a string is expected.
        /// </summary>
        public static implicit operator string(ImageTypeParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
