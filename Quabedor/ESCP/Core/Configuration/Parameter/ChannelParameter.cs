using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// WLAN channel (CHANNEL). The 2.4 GHz channels 1 to 14 come first, so the WLAN dialog can take
	/// the first 11, 13 or 14 presentation values for its region; the 5 GHz channels follow and
	/// are chosen by their text.
	/// </summary>
	public class ChannelParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Entries must stay in the same order as enumedValueList.
		/// </summary>
		private string[] _printerValues = {
			"1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14",
			"36", "40", "44", "48", "52", "56", "60", "64",
			"100", "104", "108", "112", "116", "120", "124", "128", "132", "136", "140",
			"149", "153", "157", "161", "165" };

		public enum enumedValueList
		{
			Channel_1, Channel_2, Channel_3, Channel_4, Channel_5, Channel_6, Channel_7,
			Channel_8, Channel_9, Channel_10, Channel_11, Channel_12, Channel_13, Channel_14,
			Channel_36, Channel_40, Channel_44, Channel_48, Channel_52, Channel_56, Channel_60, Channel_64,
			Channel_100, Channel_104, Channel_108, Channel_112, Channel_116, Channel_120, Channel_124,
			Channel_128, Channel_132, Channel_136, Channel_140,
			Channel_149, Channel_153, Channel_157, Channel_161, Channel_165
		}

		public ChannelParameter() : base() { }
		public ChannelParameter(int expression) : base(expression) { }
		public ChannelParameter(string expression) : base(expression) { }

		#region EnumeratedParameterBase implementation

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		#endregion

		#region ParameterBase implementation

		/// <summary>
		/// Index 0 selects channel 1.
		/// </summary>
		public override int DefaultValue
		{
			get { return 0; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		#endregion

		public static implicit operator string(ChannelParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
