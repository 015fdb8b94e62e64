// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/CutterParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Printer text for NOT_INSTALLED contains a space, so it differs from the enum name.
    /// </summary>
    public class CutterParameter : EnumeratedBaseParameter
    {
        #region member variables
        public enum enumedValueList { ENABLE, DISABLE, NOT_INSTALLED };
        private string[] _printerValues = { "ENABLE", "DISABLE", "NOT INSTALLED" };
        #endregion
        #region methods
        public CutterParameter() { }
        public CutterParameter(int expression) : base(expression) { }
        public CutterParameter(string expression) : base(expression) { }
        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public static implicit operator CutterParameter(enumedValueList enumValue)
        {
            return new CutterParameter((int)enumValue);
        }

        public static implicit operator CutterParameter(string enumValueName)
        {
            return new CutterParameter(enumValueName);
        }

        public static implicit operator string(CutterParameter parameter)
        {
            return parameter.ToString();
        }
        #endregion
        #region properties
        public override int DefaultValue
        {
            // Ordinal 2, which is "NOT INSTALLED".
            get { return (int)enumedValueList.NOT_INSTALLED; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return this._printerValues;
        }
        #endregion
    }
}
