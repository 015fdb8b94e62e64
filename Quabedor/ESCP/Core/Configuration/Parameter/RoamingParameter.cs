using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    //  Roaming_off, Roaming_Standard, Roaming_MoreReluctant, Roaming_VeryReluctant

    public class RoamingParameter : EnumeratedParameterBase
    {
        /// <summary>
        /// Roaming level. The printer sends "0" to "3", and the user sees "Roaming Off" or one of
        /// three levels, each more reluctant to roam than the last.
        /// </summary>
        public RoamingParameter()
        {
        }

        public RoamingParameter(int expression)
            : base(expression)
        {
        }

        public RoamingParameter(string expression)
            : base(expression)
        {
        }

        protected override System.Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        protected override string[] GetPresentationValueArray()
        {
            return _presentationValues;
        }

        /// <summary>
        /// The printer digits and the presentation names are paired by index and follow the enum
        /// order. For example, "2" pairs with "Level 2 - More Reluctant".
        /// </summary>
        string[] _printerValues = new string[] { "0", "1", "2", "3" };
        string[] _presentationValues = new string[] { "Roaming Off", "Level 1 - Standard", "Level 2 - More Reluctant", "Level 3 - Very Reluctant" };

        public enum enumedValueList
        {
            Roaming_off = 0,
            Roaming_Standard = 1,
            Roaming_MoreReluctant = 2,
            Roaming_VeryReluctant = 3,
        }

        public override int DefaultValue
        {
            // The default is level 1, Standard, not off.
            get { return (int)enumedValueList.Roaming_Standard; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(RoamingParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
