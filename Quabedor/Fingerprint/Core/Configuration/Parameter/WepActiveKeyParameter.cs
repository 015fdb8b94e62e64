/*
 * Declares an enumerated parameter that picks one of five WEP key slots and defaults to none.
 * Three parallel lists line up by position: the enum values 0 to 4, the strings sent to the
 * printer and the strings shown to users. So position 0 is WepActiveKey_NONE, "0" and "None".
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
    public class WepActiveKeyParameter : EnumeratedParameterBase
    {
        /// <summary>
        /// These are the printer-side strings; keep them in the same length and order as
        /// enumedValueList.
        /// </summary>
        private string[] _printerValues = new string[] { "0", "1", "2", "3", "4" };
        private string[] _presentation;

        #region Constructor
        public WepActiveKeyParameter()
            : base()
        {
        }

        public WepActiveKeyParameter(int expression)
            : base(expression)
        {
        }

        public WepActiveKeyParameter(string expression)
            : base(expression)
        {
        }
        #endregion

        
        /// <summary>
        /// The array is built on the first call and reused, so every call returns the same array
        /// instance.
        /// </summary>
        protected override string[] GetPresentationValueArray()
        {
            if (_presentation == null)
                _presentation = new string[] { "None", "1", "2", "3", "4" };

            return _presentation;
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
            get
            {
                // The default, 0, sits at position 0 of both the printer and presentation arrays.
                return (int)enumedValueList.WepActiveKey_NONE;
            }
        }


        
        public override bool Protected
        {
            get { return false; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }

        public static implicit operator string(WepActiveKeyParameter parameter)
        {
            return parameter.ToString();
        }
		
        public enum enumedValueList
        {
            WepActiveKey_NONE =	0,
            WepActiveKey_KEY1 =	1,
            WepActiveKey_KEY2 =	2,
            WepActiveKey_KEY3 =	3,
            WepActiveKey_KEY4 =	4,
        }
    }
}
