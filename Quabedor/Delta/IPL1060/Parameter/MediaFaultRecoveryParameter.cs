// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/MediaFaultRecoveryParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// The default mirrors the constructor argument; with no argument _defaultValue stays 0, which
    /// is Reprint, "0".
    /// </summary>
    public class MediaFaultRecoveryParameter : EnumeratedBaseParameter
    {
        #region member variables
        public enum enumedValueList { Reprint, DonotReprint };
        private int _defaultValue;
        private string[] _printerValues = { "0", "1" };
        #endregion
        #region methods
        public MediaFaultRecoveryParameter() { }
        public MediaFaultRecoveryParameter(int expression)
            : base(expression)
        {
            this._defaultValue = expression;
        }

        public MediaFaultRecoveryParameter(string expression)
            : base(expression)
        {
            // Stores the ordinal of the given text as the default.
            this._defaultValue = GetEnumValue(expression);
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public static implicit operator MediaFaultRecoveryParameter(enumedValueList enumValue)
        {
            return new MediaFaultRecoveryParameter((int)enumValue);
        }

        public static implicit operator MediaFaultRecoveryParameter(string enumValueName)
        {
            return new MediaFaultRecoveryParameter(enumValueName);
        }

        public static implicit operator string(MediaFaultRecoveryParameter parameter)
        {
            return parameter.ToString();
        }
        #endregion
        #region properties
        public override int DefaultValue
        {
            get { return this._defaultValue; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return this._printerValues;
        }
        #endregion
    }
}
