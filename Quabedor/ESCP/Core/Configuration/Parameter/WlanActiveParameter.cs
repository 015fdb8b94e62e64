/*
 * Defines a read-only enumerated setting with a single choice. Its only enum member, WlanActive_1
 * (0), pairs with the only printer string, "1", and also serves as the default. The enum type and
 * the printer array reach EnumeratedParameterBase through the overrides.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class WlanActiveParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            /// <summary>
            /// The member name ends in 1, but its number is 0; the "1" is the printer string at
            /// position 0.
            /// </summary>
            WlanActive_1 = 0,
        };

        /// <summary>
        /// One entry, matching the single enum member; a second member would need a second string
        /// here.
        /// </summary>
        private string[] _printerValues = {
                                              "1"
                                          };

        public WlanActiveParameter()
            : base()
        {
        }

        public WlanActiveParameter(int expression)
            : base(expression)
        {
        }

        public WlanActiveParameter(string expression)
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
            get { return (int)enumedValueList.WlanActive_1; }
        }

        public override Boolean Protected
        {
            get { return false; }
        }

        public override Boolean ReadOnly
        {
            // Read-only, so the single choice serves as a fixed reading rather than a setting to
            // change.
            get { return true; }
        }

        public static implicit operator string(WlanActiveParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
