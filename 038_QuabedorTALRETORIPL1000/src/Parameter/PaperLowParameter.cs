namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class PaperLowParameter : EnumeratedBaseParameter
    {
        public enum enumedValueList
        {
            PaperLow_none = 0,
            PaperLow_0 = 1,
            PaperLow_10 = 2,
            PaperLow_20 = 3,
            PaperLow_30 = 4,
            PaperLow_40 = 5,
            PaperLow_50 = 6,
            PaperLow_60 = 7,
            PaperLow_70 = 8,
            PaperLow_80 = 9,
            PaperLow_90 = 10,
            PaperLow_100 = 11,
            PaperLow_110 = 12,
            PaperLow_120 = 13,
            PaperLow_130 = 14,
            PaperLow_140 = 15,
            PaperLow_150 = 16
        }

        /// <summary>
        /// The list position is the ordinal, so "0" sits at index 1 and "150" at index 16. For
        /// example, PaperLow_50 = 6 selects "50".
        /// </summary>
        private string[] _printerValues = new string[] { "<none>", "0", "10", "20", "30", "40", "50", "60", "70", "80", "90", "100", "110", "120", "130", "140", "150" };

        public PaperLowParameter() { }
        public PaperLowParameter(int expression) : base(expression) { }
        public PaperLowParameter(string expression) : base(expression) { }

        protected override System.Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public override int DefaultValue
        {
            // The default is ordinal 1, the position of "0".
            get { return (int)enumedValueList.PaperLow_0; }
        }

        public override void FromString(string printerValue)
        {
            base.FromString(printerValue.Replace("<none>", "0"));
        }

        public override string ToString()
        {
            string retVal = "";

            retVal = base.ToString();
            retVal = retVal.Replace("<none>", "0");
            return retVal;
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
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

    }
}
