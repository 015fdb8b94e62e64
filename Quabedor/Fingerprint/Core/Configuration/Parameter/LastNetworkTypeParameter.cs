/*
 * An enumerated parameter naming a network type. GetEnumType passes the enum to
 * EnumeratedParameterBase, and GetPrinterValueArray passes the strings kept in the same order.
 * Unlike NetworkTypeParameter, which shares the same two strings, this one reports ReadOnly as
 * true.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class LastNetworkTypeParameter : EnumeratedParameterBase
	{
		public enum enumedValueList
		{
			LastNetworkType_Wireless,
			LastNetworkType_Ethernet
		}

		/// <summary>
		/// Entry 0 "Wireless 802.11" lines up with LastNetworkType_Wireless and entry 1 "Ethernet"
		/// with LastNetworkType_Ethernet.
		/// </summary>
		private string[] _printerValues =
			{
			"Wireless 802.11",
			"Ethernet"
			};

		public LastNetworkTypeParameter()
		{
		}

		public LastNetworkTypeParameter(int expression) :base(expression)
		{
		}

		public LastNetworkTypeParameter(string expression) :base(expression)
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
        /// 0 selects LastNetworkType_Wireless, the first enum member.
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
				return true;
			}
		}

		public static implicit operator string (LastNetworkTypeParameter parameter)
		{
			return parameter.ToString();
		}
	} //LastNetworkTypeParameter
}
