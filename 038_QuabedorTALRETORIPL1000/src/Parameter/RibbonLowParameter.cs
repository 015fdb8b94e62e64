/*
 * Models the ribbon-low setting as an enumerated parameter with 17 members that stand for 0 to 80
 * in steps of 5, and the first member is the default. The printer strings follow enum order, so
 * the member with ordinal n pairs with the string for 5 × n; for example, RibbonLow_25 has ordinal
 * 5 and pairs with "25". Unlike PaperTypeParameter, this class supplies no presentation array of
 * its own. Implicit conversions accept an enum member or a string and yield a string.
 */
using System;

namespace Quabedor.TALRETOR.IPL1000.Parameter
{
    public class RibbonLowParameter : EnumeratedBaseParameter
    {
        public enum enumedValueList 
        {
            RibbonLow_0,
            RibbonLow_5,
            RibbonLow_10,
            RibbonLow_15,
            RibbonLow_20,
            RibbonLow_25,
            RibbonLow_30,
            RibbonLow_35,
            RibbonLow_40,
            RibbonLow_45,
            RibbonLow_50,
            RibbonLow_55,
            RibbonLow_60,
            RibbonLow_65,
            RibbonLow_70,
            RibbonLow_75,
            RibbonLow_80
        }

        private string[] _printerValues = new string[] {"0", "5", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55", "60", "65", "70", "75", "80"};
        
        public RibbonLowParameter()
            : base()
        {
        }

        public RibbonLowParameter(int expression)
            : base(expression)
        {
        }

        public RibbonLowParameter(string expression)
            : base(expression)
        {
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        public override int DefaultValue
        {
            // This is ordinal 0, which pairs with the printer string "0".
            get { return (int)enumedValueList.RibbonLow_0; }
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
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
    }
}
