/*
 * An enumerated parameter for the network type. It returns the enum and a parallel array of
 * printer strings to EnumeratedParameterBase, and reports a default of the first member. The
 * parameter is neither protected nor read-only.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class NetworkTypeParameter : EnumeratedParameterBase
	{
		public enum enumedValueList
		{
			NetworkType_Wireless,
			NetworkType_Ethernet
		}

		/// <summary>
		/// The array follows enumedValueList order: "Wireless 802.11" is at 0 and "Ethernet" at 1.
		/// </summary>
		private string[] _printerValues =
			{
			"Wireless 802.11",
			"Ethernet"
			};

		public NetworkTypeParameter()
		{
		}

		public NetworkTypeParameter(int expression) :base(expression)
		{
		}

		public NetworkTypeParameter(string expression) :base(expression)
		{
		}

		protected override Type GetEnumType()
		{
			return typeof (enumedValueList);
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

        /// <summary>
        /// 0 is the value of NetworkType_Wireless.
        /// </summary>
        public override int DefaultValue
        {
            get
            {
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

		public static implicit operator string(NetworkTypeParameter parameter)
		{
			return parameter.ToString();
		}
	} //NetworkTypeParameter
}
