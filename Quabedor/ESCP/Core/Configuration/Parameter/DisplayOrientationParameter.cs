/*
 * Maps a two-member enum to printer strings by position, NORMAL (0) to "NORMAL" and ROTATED (1) to
 * "ROTATED", with NORMAL as the default.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for DisplayOrientationParameter.
	/// </summary>
	public class DisplayOrientationParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Entries must stay in enumedValueList order, since a member finds its printer text only
		/// by its ordinal.
		/// </summary>
		private string[] _printerValues = { "NORMAL", "ROTATED" };


		public DisplayOrientationParameter()
		{
		}


		public DisplayOrientationParameter( int expression ) : base( expression )
		{
		}


		public DisplayOrientationParameter( string expression ) : base( expression )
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
			NORMAL,
			ROTATED
		}


		public override int DefaultValue
		{
			get{ return (int)enumedValueList.NORMAL; }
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
		/// A null reference throws here, since ToString is called on it.
		/// </summary>
		public static implicit operator string(DisplayOrientationParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
