using System;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    public class PaperLowParameter : EnumeratedBaseParameter
    {
        #region member variables
        public enum enumedValueList { PaperLow_none, PaperLow_0, PaperLow_10, PaperLow_20, PaperLow_30, PaperLow_40, PaperLow_50, PaperLow_60, PaperLow_70, PaperLow_80, PaperLow_90, PaperLow_100, PaperLow_110, PaperLow_120, PaperLow_130, PaperLow_140, PaperLow_150 };
        private string[] _printerValues = { "<none>", "0", "10", "20", "30", "40", "50", "60", "70", "80", "90", "100", "110", "120", "130", "140", "150" };
        #endregion
        #region methods
        public PaperLowParameter() { }
        public PaperLowParameter(int expression) : base(expression) { }
        public PaperLowParameter(string expression) : base(expression) { }
        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public static implicit operator PaperLowParameter(enumedValueList enumValue)
        {
            return new PaperLowParameter((int)enumValue);
        }

        public static implicit operator PaperLowParameter(string enumValueName)
        {
            return new PaperLowParameter(enumValueName);
        }

        public static implicit operator string(PaperLowParameter parameter)
        {
            return parameter.ToString();
        }
        #endregion
        #region properties
        public override int DefaultValue
        {
            get { return (int)enumedValueList.PaperLow_0; }
        }
        #endregion
        #region methods
        public override void FromString(string printerValue)
        {
            base.FromString(printerValue.Replace("<none>", "0"));
        }
        public override string ToString()
        {
            string expression = base.ToString();
            expression = expression.Replace("<none>", "0");
            return expression;
        }
        #endregion

        protected override string[] GetPrinterValueArray()
        {
            return this._printerValues;
        }
    }
}
