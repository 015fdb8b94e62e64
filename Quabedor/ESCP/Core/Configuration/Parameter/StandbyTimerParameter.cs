/*
 * An eight-step timer setting whose enum ordinal, 0 to 7, selects a printer value (a number of
 * minutes, as a string) and a matching display label.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for StandbyTimerParameter.
	/// </summary>
	public class StandbyTimerParameter : EnumeratedParameterBase
	{

		/// <summary>
		/// Index 0 pairs "0" with "Disabled", and later indexes pair each count with its label; for
		/// example, index 6 gives "120" and "120 Mins". Adding a step needs an entry in both arrays
		/// and in the enum at the same position.
		/// </summary>
		private string[] _printerValues = { "0", "5", "10", "20", "30", "60", "120", "180" };
		private string[] _presentationValues = { "Disabled", "5 Mins", "10 Mins", "20 Mins", "30 Mins", "60 Mins", "120 Mins", "180 Mins" };
		

		public StandbyTimerParameter()
		{
		}


		public StandbyTimerParameter( int expression ) : base( expression )
		{
		}


		public StandbyTimerParameter( string expression ) : base( expression )
		{
		}


		protected override System.Type GetEnumType()
		{
			return typeof( enumedValueList );
		}


		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}


		protected override string[] GetPresentationValueArray()
		{
			return _presentationValues;
		}


		public enum enumedValueList
		{
			DISABLED,
			MINS_5,
			MINS_10,
			MINS_20,
			MINS_30,
			MINS_60,
			MINS_120,
			MINS_180
		}


		public override int DefaultValue
		{
			// The default, MINS_30, is ordinal 4, which selects "30" and "30 Mins".
			get{ return (int)enumedValueList.MINS_30; }
		}


		public override bool Protected
		{
			get{ return false; }
		}


		public override bool ReadOnly
		{
			get{ return false; }
		}


		public static implicit operator string( StandbyTimerParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
