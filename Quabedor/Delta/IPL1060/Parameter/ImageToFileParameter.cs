/*
 * Holds a true/false flag for writing an image to a file, as an enumerated parameter with implicit
 * conversions to and from enum values and names.
 */
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for ImageToFileParameter.
    /// </summary>
    public class ImageToFileParameter : EnumeratedBaseParameter
    {
        /// <summary>
        /// These printer strings are lower case, unlike the "True"/"False" pairs of the other flag
        /// parameters, so any text comparison against them must use this case.
        /// </summary>
        private string[] _printerValues = new string[] { "true", "false" };

        public ImageToFileParameter()
            : base()
        {
        }

        public ImageToFileParameter(int expression)
            : base(expression)
        {
        }

        public ImageToFileParameter(string expression)
            : base(expression)
        {
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        /// <summary>
        /// enumedValueList.False is position 1, selecting "false" as the default printer string.
        /// </summary>
        public override int DefaultValue
        {
            get { return (int)enumedValueList.False; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public static implicit operator ImageToFileParameter(enumedValueList enumValue)
        {
            return new ImageToFileParameter((int)enumValue);
        }

        public static implicit operator ImageToFileParameter(string enumValueName)
        {
            return new ImageToFileParameter(enumValueName);
        }

        public static implicit operator string(ImageToFileParameter parameter)
        {
            return parameter.ToString();
        }

        /// <summary>
        /// Enumerated list of valid values used in printing. Matches the index into PrinterValues
        /// </summary>
        public enum enumedValueList
        {
            /// <summary>
            /// True must stay at position 0 and False at 1 to line up with the printer array.
            /// </summary>
            True,
            False
        }
    }
}
