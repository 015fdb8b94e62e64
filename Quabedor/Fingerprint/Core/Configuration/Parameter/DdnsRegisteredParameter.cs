/*
 * Declares an enumerated setting with two choices, NO or YES, pairing each enumedValueList member
 * with the printer text at the same index in _printerValues for EnumeratedParameterBase.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class DdnsRegisteredParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Position i here must match member i of enumedValueList, so both lists change together.
		/// </summary>
		private string[] _printerValues = new string[] 
            { 
                "NO", 
				"YES"
            };

        public DdnsRegisteredParameter()
            : base()
        {
        }

        public DdnsRegisteredParameter(int expression)
            : base(expression)
        {
        }

        public DdnsRegisteredParameter(string expression)
            : base(expression)
        {
        }

		public enum enumedValueList
		{
			DdnsRegistered_NO, 
			DdnsRegistered_YES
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
                // 0 lines up with DdnsRegistered_NO and "NO", the first entry of both lists.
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

        /// <summary>
        /// ToString is called on the argument, so converting a null reference throws.
        /// </summary>
        public static implicit operator string(DdnsRegisteredParameter parameter)
        {
            return parameter.ToString();
        }
	}
}
