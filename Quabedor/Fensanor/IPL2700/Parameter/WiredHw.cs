/*
 * Enumerated True/False parameter and the only one of these parameter classes whose DefaultValue
 * is True; Options exposes it as Wired.
 */
using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class WiredHw : EnumeratedBaseParameter
    {
        public WiredHw() { }
        public WiredHw(int expression) : base(expression) { }
        public WiredHw(string expression) : base(expression) { }

        public enum enumedValueList
        {
            True,
            False,
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        string[] _printerValues = new string[] { "True", "False" };

        public override int DefaultValue
        {
            // True is member 0, so the default integer is 0, while the other True/False parameters
            // default to 1.
            get { return (int) enumedValueList.True; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public static implicit operator WiredHw(enumedValueList enumValue)
        {
            return new WiredHw((int)enumValue);
        }

        public static implicit operator WiredHw(string enumValueName)
        {
            // Converts a member name such as "False" into a new instance; the conversion back to
            // string goes through ToString.
            return new WiredHw(enumValueName);
        }

        public static implicit operator string(WiredHw parameter)
        {
            return parameter.ToString();
        }
    }
}
