/*
 * Maps a three-level enum to printer strings by position: LOW (0) is "LOW", MEDIUM (1) is "MEDIUM"
 * and HIGH (2) is "HIGH".
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for DisplayContrastParameter.
	/// </summary>
	public class DisplayContrastParameter : EnumeratedParameterBase
	{
		private string[] _printerValues = { "LOW", "MEDIUM", "HIGH" };


		public DisplayContrastParameter()
		{
		}


		public DisplayContrastParameter( int expression ) : base( expression )
		{
		}


		public DisplayContrastParameter( string expression ) : base( expression )
		{
		}


		protected override System.Type GetEnumType()
		{
			return typeof(enumedValueList);
		}


		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}


		public enum enumedValueList
		{
			LOW,
			MEDIUM,
			HIGH
		}


		public override int DefaultValue
		{
			// The default is the middle level, ordinal 1. Reordering the enum would change both
			// this number and the entry of _printerValues it pairs with.
			get{ return (int)enumedValueList.MEDIUM; }
		}


		public override bool Protected
		{
			get{ return false; }
		}


		public override bool ReadOnly
		{
			get{ return false; }
		}


		public static implicit operator string(DisplayContrastParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
