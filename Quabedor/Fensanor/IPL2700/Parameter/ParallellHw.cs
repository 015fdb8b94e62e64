/*
 * Enumerated True/False parameter defaulting to False; Options holds one instance and exposes it
 * as Parallell.
 */
using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class ParallellHw : EnumeratedBaseParameter
    {
        public ParallellHw() { }
        public ParallellHw(int expression) : base(expression) { }
        public ParallellHw(string expression) : base(expression) { }

        /// <summary>
        /// True is 0 and False is 1, so DefaultValue returns 1.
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
        /// Printer values sit in enum order and keep the capitalised spellings "True" and "False".
        /// </summary>
        string[] _printerValues = new string[] { "True", "False" };

        public override int DefaultValue
        {
            get { return (int) enumedValueList.False; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public static implicit operator ParallellHw(enumedValueList enumValue)
        {
            return new ParallellHw((int)enumValue);
        }

        /// <summary>
        /// Builds a new instance from a member name such as "True"; which names are accepted is
        /// decided by EnumeratedBaseParameter.
        /// </summary>
        public static implicit operator ParallellHw(string enumValueName)
        {
            return new ParallellHw(enumValueName);
        }

        public static implicit operator string(ParallellHw parameter)
        {
            return parameter.ToString();
        }
    }
}
