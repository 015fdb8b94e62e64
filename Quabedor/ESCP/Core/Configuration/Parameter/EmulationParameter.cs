/*
 * Maps an OFF/ON enum to printer strings by position: OFF (0) pairs with "DISABLED" and ON (1)
 * with "E4", and OFF is the default.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for EmulationParameter.
	/// </summary>
	public class EmulationParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The printer strings differ from the member names, so only the ordinal links OFF and ON
		/// to their text. Keep this order matched to enumedValueList.
		/// </summary>
		private string[] _printerValues = { "DISABLED", "E4" };


		public EmulationParameter()
		{
		}


		public EmulationParameter( int expression ) : base( expression )
		{
		}


		public EmulationParameter( string expression ) : base( expression )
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
			OFF,
			ON
		}


		public override int DefaultValue
		{
			get{ return (int)enumedValueList.OFF; }
		}


		public override bool Protected
		{
			get{ return false; }
		}


		public override bool ReadOnly
		{
			get{ return false; }
		}


		public static implicit operator string( EmulationParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
