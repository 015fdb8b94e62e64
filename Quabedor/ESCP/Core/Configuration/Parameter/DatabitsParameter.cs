/*
 * Two-choice setting whose printer values are the digits 7 and 8 at enum positions 0 and 1. It has
 * no presentation array of its own and defaults to 8.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class DatabitsParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            /// <summary>
            /// Databits_7 is 0 and Databits_8 is 1, so the stored number is not the bit count. The
            /// default cast below yields 1, not 8.
            /// </summary>
            Databits_7,
            Databits_8,
        }

        string[] _printerValues = new string[] 
        {
             "7",
             "8",
        };

        public DatabitsParameter()
        {
        }

        public DatabitsParameter(int expression)
            : base(expression)
        {
        }

        public DatabitsParameter(string expression)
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
            get { return (int)enumedValueList.Databits_8; }
        }

        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }

        public static implicit operator string(DatabitsParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
