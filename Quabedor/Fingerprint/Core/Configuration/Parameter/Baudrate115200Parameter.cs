/*
 * Declares an enumerated setting with ten choices, from 300 to 115200. Each enumedValueList member
 * is paired with the printer text at the same position in _printerValues, and
 * EnumeratedParameterBase receives both lists through GetEnumType and GetPrinterValueArray.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class Baudrate115200Parameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Entry i must correspond to enumedValueList member i, so adding or reordering a rate
		/// means editing both lists together in the same order.
		/// </summary>
		private string[] _printerValues = new string[] 
            { 
                "300", 
				"600", 
				"1200", 
				"2400", 
				"4800", 
				"9600", 
				"19200", 
				"38400", 
				"57600", 
				"115200"
            };

        public Baudrate115200Parameter()
            : base()
        {
        }

        public Baudrate115200Parameter(int expression)
            : base(expression)
        {
        }

        public Baudrate115200Parameter(string expression)
            : base(expression)
        {
        }

		public enum enumedValueList
		{
			Baudrate_300, 
			Baudrate_600, 
			Baudrate_1200, 
			Baudrate_2400, 
			Baudrate_4800, 
			Baudrate_9600, 
			Baudrate_19200, 
			Baudrate_38400, 
			Baudrate_57600, 
			Baudrate_115200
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
                // 9 is the position of Baudrate_115200 in enumedValueList and of "115200" in
                // _printerValues.
                return 9;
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

        public static implicit operator string(Baudrate115200Parameter parameter)
        {
            return parameter.ToString();
        }
	}
}
