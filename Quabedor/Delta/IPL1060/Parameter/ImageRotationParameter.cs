/*
 * Holds an image rotation as one of four quarter-turn steps, sending the enum position itself as
 * the printer string, with implicit conversions to and from enum values and names.
 */
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for ImageRotation.
    /// </summary>
    public class ImageRotationParameter : EnumeratedBaseParameter
    {
        /// <summary>
        /// Each printer string equals its own index, so ROTATION_180, position 2, is sent as "2".
        /// </summary>
        private string[] _printerValues = new string[] { "0", "1", "2", "3" };

        public ImageRotationParameter()
            : base()
        {
        }

        public ImageRotationParameter(int expression)
            : base(expression)
        {
        }

        public ImageRotationParameter(string expression)
            : base(expression)
        {
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        /// <summary>
        /// ROTATION_0 is position 0, so the default selects "0".
        /// </summary>
        public override int DefaultValue
        {
            get { return (int)enumedValueList.ROTATION_0; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public static implicit operator ImageRotationParameter(enumedValueList enumValue)
        {
            return new ImageRotationParameter((int)enumValue);
        }

        public static implicit operator ImageRotationParameter(string enumValueName)
        {
            return new ImageRotationParameter(enumValueName);
        }

        public static implicit operator string(ImageRotationParameter parameter)
        {
            return parameter.ToString();
        }

        /// <summary>
        /// Enumerated list of valid values used in printing. Matches the index into PrinterValues
        /// </summary>
        public enum enumedValueList
        {

            /// <summary>
            /// Adding or reordering members shifts positions and must be matched by the printer
            /// array, which has exactly four entries.
            /// </summary>
            ROTATION_0,
            ROTATION_90,
            ROTATION_180,
            ROTATION_270
        }
    }
}
