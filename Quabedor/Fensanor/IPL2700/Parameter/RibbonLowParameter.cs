using System;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    /// <summary>
    /// Seventeen steps of 5 from 0 to 80; ordinal k means k*5, e.g. ordinal 4 means "20".
    /// </summary>
    public class RibbonLowParameter : EnumeratedBaseParameter
    {
        #region member variables
        public enum enumedValueList { RibbonLow_0, RibbonLow_5, RibbonLow_10, RibbonLow_15, RibbonLow_20, RibbonLow_25, RibbonLow_30, RibbonLow_35, RibbonLow_40, RibbonLow_45, RibbonLow_50, RibbonLow_55, RibbonLow_60, RibbonLow_65, RibbonLow_70, RibbonLow_75, RibbonLow_80 };
        /// <summary>
        /// This list must match the enum index for index; a value not listed has no ordinal.
        /// </summary>
        private string[] _printerValues = { "0", "5", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55", "60", "65", "70", "75", "80" };
        #endregion
        #region methods
        public RibbonLowParameter() { }
        public RibbonLowParameter(int expression) : base(expression) { }
        public RibbonLowParameter(string expression) : base(expression) { }
        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public static implicit operator RibbonLowParameter(enumedValueList enumValue)
        {
            return new RibbonLowParameter((int)enumValue);
        }

        public static implicit operator RibbonLowParameter(string enumValueName)
        {
            return new RibbonLowParameter(enumValueName);
        }

        public static implicit operator string(RibbonLowParameter parameter)
        {
            return parameter.ToString();
        }
        #endregion
        #region properties
        public override int DefaultValue
        {
            // Ordinal 0, which is "0".
            get { return (int)enumedValueList.RibbonLow_0; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return this._printerValues;
        }
        #endregion
    }
}
