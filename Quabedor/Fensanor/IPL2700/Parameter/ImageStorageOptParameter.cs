/*
 * Enumerated parameter choosing between MAGNIFICATION and WIDTH_HEIGHT, defaulting to
 * MAGNIFICATION, with implicit conversions from an enum member or a member name and to its string
 * form.
 */
using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class ImageStorageOptParameter : EnumeratedBaseParameter
    {
        public ImageStorageOptParameter() { }
        public ImageStorageOptParameter(int expression) : base(expression) { }
        public ImageStorageOptParameter(string expression) : base(expression) { }

        public enum enumedValueList
        {
            MAGNIFICATION, 
            WIDTH_HEIGHT
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        /// <summary>
        /// Printer values in enum order: MAGNIFICATION (0) sits at index 0 as "1", WIDTH_HEIGHT (1)
        /// at index 1 as "2".
        /// </summary>
        string[] _printerValues = new string[] { "1", "2" };

        public override int DefaultValue
        {
            get { return (int) enumedValueList.MAGNIFICATION; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public static implicit operator ImageStorageOptParameter(enumedValueList enumValue)
        {
            // The enum member is passed on as its integer, so WIDTH_HEIGHT builds the parameter
            // from 1.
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
    }
}
