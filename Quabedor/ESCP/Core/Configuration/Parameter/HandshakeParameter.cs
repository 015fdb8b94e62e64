/*
 * Four-choice handshake setting that maps enum positions 0 to 3 to printer letters H, S, B and N
 * and to labels Hardware, Software, Both and None. HARDWARE is the default.
 */
using System;



namespace Quabedor.ESCP.Core.Configuration.Parameter
{

    public class HandshakeParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            HARDWARE,
            SOFTWARE,
            BOTH,
            NONE,
        }

        /// <summary>
        /// B at index 2 pairs with the label Both and N at index 3 with None. The letters follow
        /// enum order, not alphabetical order, so neither array may be sorted.
        /// </summary>
        string[] _printerValues = new string[] 
        {
             "H",
             "S",
             "B",
             "N",
        };

        string[] _presentationValues = new string[] 
        {
             "Hardware",
             "Software",
             "Both",
             "None",
        };

        public HandshakeParameter()
        {
        }

        public HandshakeParameter(int expression)
            : base(expression)
        {
        }

        public HandshakeParameter(string expression)
            : base(expression)
        {
        }

        protected override string[] GetPresentationValueArray()
        {
            return _presentationValues;
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList); 
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public override int DefaultValue
        {
            // HARDWARE is 0, so the default is the first letter, H.
            get { return (int)enumedValueList.HARDWARE; }
        }

        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }

        public static implicit operator string(HandshakeParameter parameter)
        {
            return parameter.ToString();
        }

    }
}
