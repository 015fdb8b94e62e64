/*
 * Models the sensitivity setting as an enumerated parameter of 30 members, each named after the
 * printer string it pairs with. The enum values are the implicit ordinals 0 to 29, not the numbers
 * in their names. The printer string array must therefore keep the same order and length as the
 * enum; adding a member to one without the other shifts every later pairing. Implicit conversions
 * accept an enum member or a string and yield a string.
 */
using System;

namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class SensitivityParameter : EnumeratedBaseParameter
    {
        public enum enumedValueList 
        {
            Sensitivity_120,
            Sensitivity_140,
            Sensitivity_160,
            Sensitivity_170,
            Sensitivity_180,
            Sensitivity_226,
            Sensitivity_236,
            Sensitivity_366,
            Sensitivity_369,
            Sensitivity_420,
            Sensitivity_440,
            Sensitivity_450,
            Sensitivity_460,
            Sensitivity_470,
            Sensitivity_480,
            Sensitivity_513,
            Sensitivity_523,
            Sensitivity_527,
            Sensitivity_533,
            Sensitivity_563,
            Sensitivity_565,
            Sensitivity_567,
            Sensitivity_623,
            Sensitivity_627,
            Sensitivity_633,
            Sensitivity_673,
            Sensitivity_677,
            Sensitivity_687,
            Sensitivity_720,
            /// <summary>
            /// C# allows the trailing comma after the last member, and it adds no member.
            /// </summary>
            Sensitivity_864,
            
        }

        // 120, 140, 160, 170, 180, 226, 236, 366, 369, 420, 440, 450, 460, 470, 480, 513, 523, 527, 533, 563, 565, 567, 623, 627, 633, 673, 677, 687, 720, 864
        private string[] _printerValues = new string[] {"120", "140", "160", "170", "180", "226", "236", "366", "369", "420", "440", "450", "460", "470", "480", "513", "523", "527", "533", "563", "565", "567", "623", "627", "633", "673", "677", "687", "720", "864"};
        
        public SensitivityParameter()
            : base()
        {
        }

        public SensitivityParameter(int expression)
            : base(expression)
        {
        }

        public SensitivityParameter(string expression)
            : base(expression)
        {
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public override int DefaultValue
        {
            // Sensitivity_180 is ordinal 4, the fifth entry, and pairs with the printer string
            // "180".
            get { return (int)enumedValueList.Sensitivity_180; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        /// <summary>
        /// The member is cast to its ordinal before it reaches the int constructor; for example,
        /// Sensitivity_120 becomes 0 and Sensitivity_864 becomes 29.
        /// </summary>
        public static implicit operator SensitivityParameter(enumedValueList enumValue)
        {
            return new SensitivityParameter((int)enumValue);
        }

        public static implicit operator SensitivityParameter(string enumValueName)
        {
            return new SensitivityParameter(enumValueName);
        }

        public static implicit operator string(SensitivityParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
