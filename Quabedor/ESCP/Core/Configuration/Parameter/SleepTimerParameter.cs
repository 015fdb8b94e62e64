/*
 * A seven-step timer setting whose enum ordinal, 0 to 6, selects both a printer value (a number of
 * seconds, as a string) and a display label.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for SleepTimerParameter.
	/// </summary>
	public class SleepTimerParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Index 0 pairs "0" with "Always off", and each later index pairs a number with its label;
		/// for example, index 5 gives "60" and "60 Seconds".
		/// </summary>
		private string[] _printerValues = { "0", "5", "10", "20", "30", "60", "100" };
		private string[] _presentationValues = {"Always off", "5 Seconds", "10 Seconds", "20 Seconds", "30 Seconds", "60 Seconds", "100 Seconds"};
		

		public SleepTimerParameter()
		{
		}


		public SleepTimerParameter( int expression ) : base( expression )
		{
		}


		public SleepTimerParameter( string expression ) : base( expression )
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
			ALWAYS_OFF,
			SECONDS_5,
			SECONDS_10,
			SECONDS_20,
			SECONDS_30,
			SECONDS_60,
			ALWAYS_ON
		}


		public override int DefaultValue
		{
			// The default, SECONDS_20, is ordinal 3, which selects "20" and "20 Seconds".
			get{ return (int)enumedValueList.SECONDS_20; }
		}


		public override bool Protected
		{
			get{ return false; }
		}


		public override bool ReadOnly
		{
			get{ return false; }
		}


		public static implicit operator string( SleepTimerParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
