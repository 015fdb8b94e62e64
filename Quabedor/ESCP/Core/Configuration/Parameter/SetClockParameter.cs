/*
 * Maps an off/on enum to the printer strings "OFF" and "ON" by position, with SetClock_OFF as
 * ordinal 0 and the default.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for SetClockParameter.
	/// </summary>
	public class SetClockParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Order matters here: SetClock_ON is ordinal 1, so it pairs with the second entry, "ON".
		/// </summary>
		private string[] _printerValues = { "OFF", "ON" };
		

		public SetClockParameter()
		{
		}


		public SetClockParameter( int expression ) : base( expression )
		{
		}


		public SetClockParameter( string expression ) : base( expression )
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


		public enum enumedValueList
		{
			SetClock_OFF,
			SetClock_ON
		}


		public override int DefaultValue
		{
			get{ return (int)enumedValueList.SetClock_OFF; }
		}


		public override bool Protected
		{
			get{ return false; }
		}


		public override bool ReadOnly
		{
			get{ return false; }
		}


		/// <summary>
		/// Converting a null reference throws, because ToString is called on it.
		/// </summary>
		public static implicit operator string( SetClockParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
