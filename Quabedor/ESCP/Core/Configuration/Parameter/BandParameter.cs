using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    /// <summary>
    /// Wireless band. The printer sends "0" or "1", and a third "NA" choice pairs with an empty
    /// printer reply.
    /// </summary>
    public class BandParameter : EnumeratedParameterBase
    {
        public BandParameter()
        {
        }

        public BandParameter(int expression)
            : base(expression)
        {
        }

        public BandParameter(string expression)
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
        /// Entry 2 is an empty string, so an empty reply from the printer maps to Band_NA. The
        /// order must follow the enum.
        /// </summary>
        string[] _printerValues = new string[] { "0", "1", "" };
        string[] _presentationValues = new string[] { "2.4 GHz", "5 GHz", "NA" };

        public enum enumedValueList
        {
            Band_2_4GHz = 0,
            Band_5GHz = 1,
            Band_NA = 2,
        }

        public override int DefaultValue
        {
            // The default is NA, the entry paired with an empty reply, rather than either band.
            get { return (int)enumedValueList.Band_NA; }
        }

        public override bool Protected
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(BandParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
