using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    /// <summary>
    /// Wireless connection mode. The printer letters are "P" and "S", and the user sees INFRA and
    /// DIRECT.
    /// </summary>
    public class ModeParameter : EnumeratedParameterBase
    {
        public ModeParameter()
        {
        }

        public ModeParameter(int expression)
            : base(expression)
        {
        }

        public ModeParameter(string expression)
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
        /// Letters and names are paired by index and follow the enum order. "P" is also the
        /// infrastructure letter in AdHocParameter, but the second choice here is "S", not "H".
        /// </summary>
        string[] _printerValues = new string[] { "P", "S" };
        string[] _presentationValues = new string[] { "INFRA", "DIRECT" };

        public enum enumedValueList
        {
            Mode_INFRA = 0, // Infrastructure mode
            Mode_DIRECT = 1,
        }

        public override int DefaultValue
        {
            // Infrastructure mode is the default.
            get { return (int)enumedValueList.Mode_INFRA; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }		

        public static implicit operator string(ModeParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
