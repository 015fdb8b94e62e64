/*
 * Nine-choice speed setting. Each enum position 0 to 8 pairs a three-character printer code with a
 * plain decimal label, and the default is position 8, 115200.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class BaudrateParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            Baudrate_300,
            Baudrate_1200,
            Baudrate_2400,
            Baudrate_4800,
            Baudrate_9600,
            Baudrate_19200,
            Baudrate_38400,
            Baudrate_57600,
            Baudrate_115200,
        }

        /// <summary>
        /// Codes give the speed in hundreds, padded to three digits (300 → 003, 9600 → 096, 57600 →
        /// 576). The last code, 115 for 115200, holds only the first three digits, because 1152
        /// does not fit.
        /// </summary>
        string[] _printerValues = new string[] 
        {
             "003",
             "012",
             "024",
             "048",
             "096",
             "192",
             "384",
             "576",
             "115",
        };

        /// <summary>
        /// Labels in the same order as the codes, so code 115 and label 115200 both sit at index 8.
        /// A new speed must go at the same index in both arrays and in the enum.
        /// </summary>
        string[] _presentationValues = new string[] 
        {
             "300",
             "1200",
             "2400",
             "4800",
             "9600",
             "19200",
             "38400",
             "57600",
             "115200",
        };

        public BaudrateParameter()
        {
        }

        public BaudrateParameter(int expression)
            : base(expression)
        {
        }

        public BaudrateParameter(string expression)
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

        protected override string[] GetPresentationValueArray()
        {
            return _presentationValues;
        }

        public override int DefaultValue
        {
            // The cast gives 8, the last index in both arrays.
            get { return (int)enumedValueList.Baudrate_115200; }
        }

        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }

        public static implicit operator string(BaudrateParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
