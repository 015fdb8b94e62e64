/*
 * Declares an enumerated setting with three choices, DISABLE, ENABLE or TSIG. Each enumedValueList
 * member is paired with the printer text at the same index in _printerValues, and
 * EnumeratedParameterBase receives both lists.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class DdnsModeParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Kept in the same order as enumedValueList, because the two lists are matched by
		/// position, not by name.
		/// </summary>
		private string[] _printerValues = new string[] 
            { 
                "DISABLE", 
				"ENABLE", 
				"TSIG"
            };

        public DdnsModeParameter()
            : base()
        {
        }

        public DdnsModeParameter(int expression)
            : base(expression)
        {
        }

        public DdnsModeParameter(string expression)
            : base(expression)
        {
        }

		public enum enumedValueList
		{
			DdnsMode_DISABLE, 
			DdnsMode_ENABLE, 
			DdnsMode_TSIG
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
                // 0 lines up with DdnsMode_DISABLE and "DISABLE", the first entry of both lists.
                return 0;
			}
		}

        public override bool Protected
        {
            get
            {
                return false; 
            }
        }

        public override bool ReadOnly
        {
            get
            {
                return false; 
            }
        }

        public static implicit operator string(DdnsModeParameter parameter)
        {
            return parameter.ToString();
        }
	}
}
