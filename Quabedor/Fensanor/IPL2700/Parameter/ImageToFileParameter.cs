/*
 * Enumerated True/False parameter that defaults to False and converts implicitly from an enum
 * member or name and to a string.
 */
using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class ImageToFileParameter : EnumeratedBaseParameter
    {
        public ImageToFileParameter() { }
        public ImageToFileParameter(int expression) : base(expression) { }
        public ImageToFileParameter(string expression) : base(expression) { }

        /// <summary>
        /// Declaration order fixes the integers: True is 0 and False is 1, so the default value
        /// below is 1.
        /// </summary>
        public enum enumedValueList
        {
            True,
            False,
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        /// <summary>
        /// Lowercase, unlike the "True"/"False" values of the hardware parameters; index 0 pairs
        /// with True and index 1 with False.
        /// </summary>
        string[] _printerValues = new string[] { "true", "false" };

        public override int DefaultValue
        {
            get { return (int) enumedValueList.False; }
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
    }
}
