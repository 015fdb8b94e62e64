// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/ProtocolParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Three lists run in parallel: enum ordinal, printer text and readable text share one index.
    /// </summary>
    public class ProtocolParameter : EnumeratedBaseParameter
    {
        #region member variables
        public enum enumedValueList { XONXOFFSTATUS, XONXOFF, STANDARD };
        /// <summary>
        /// The printer spells these differently from the readable list, with "+" in one and "_" in
        /// the other.
        /// </summary>
        private string[] _printerValues = { "XON/XOFF+STATUS", "XON_XOFF", "STANDARD" };
        private string[] _presentationValues = {"Xon/Xoff+Status", "Xon/Xoff", "Standard"};
        #endregion
        #region methods
        public ProtocolParameter() { }
        public ProtocolParameter(int expression) : base(expression) { }
        public ProtocolParameter(string expression) : base(expression) { }
        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public static implicit operator ProtocolParameter(enumedValueList enumValue)
        {
            return new ProtocolParameter((int)enumValue);
        }

        public static implicit operator ProtocolParameter(string enumValueName)
        {
            return new ProtocolParameter(enumValueName);
        }

        public static implicit operator string(ProtocolParameter parameter)
        {
            return parameter.ToString();
        }
        #endregion
        #region properties
        public override int DefaultValue
        {
            // Ordinal 1: "XON_XOFF" on the printer, shown as "Xon/Xoff".
            get { return (int)enumedValueList.XONXOFF; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return this._printerValues;
        }

        protected override string[] GetPresentationValueArray()
        {
            return this._presentationValues;
        }
        #endregion
    }
}
