// Joined from 033_QuabedorDeltaIPL1060/src/Parameter/ImageMagParameter.cs (Quabedor.Delta.IPL1060) for the callers of this family.
using System;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    /// <summary>
    /// Summary description for ImageMag.
    /// </summary>
    public class ImageMagParameter : EnumeratedBaseParameter
    {
        /// <summary>
        /// Presentation text adds an "x" suffix, for example index 3 shows "1x" and sends "1"; both
        /// arrays need 13 entries in enum order.
        /// </summary>
        private string[] _presentationValues = new string[] { "0.125x", "0.25x", "0.5x", "1x", "2x", "3x", "4x", "5x", "6x", "7x", "8x", "9x", "10x" };
        /// <summary>
        /// Printer text is the bare factor, so MAG_1_8 sends "0.125" and MAG_10 sends "10".
        /// </summary>
        private string[] _printerValues = new string[] { "0.125", "0.25", "0.5", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" };

        public ImageMagParameter()
            : base()
        {
        }

        public ImageMagParameter(int expression)
            : base(expression)
        {
        }

        public ImageMagParameter(string expression)
            : base(expression)
        {
        }

        protected override string[] GetPresentationValueArray()
        {
            return _presentationValues;
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public override int DefaultValue
        {
            // Index 3 is used here so the default sends "1", which is an unscaled image.
            get { return (int)enumedValueList.MAG_1; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public static implicit operator ImageMagParameter(enumedValueList enumValue)
        {
            return new ImageMagParameter((int)enumValue);
        }

        public static implicit operator ImageMagParameter(string enumValueName)
        {
            return new ImageMagParameter(enumValueName);
        }

        public static implicit operator string(ImageMagParameter parameter)
        {
            return parameter.ToString();
        }

        /// <summary>
        /// Enumerated list of valid values used in printing. Matches the index into PrinterValues
        /// </summary>
        public enum enumedValueList
        {
            /// <summary>
            /// Each member's position indexes both value arrays, so a member inserted here shifts
            /// every magnification after it.
            /// </summary>
            MAG_1_8,
            MAG_1_4,
            MAG_1_2,
            MAG_1,
            MAG_2,
            MAG_3,
            MAG_4,
            MAG_5,
            MAG_6,
            MAG_7,
            MAG_8,
            MAG_9,
            MAG_10
        }
    }
}
