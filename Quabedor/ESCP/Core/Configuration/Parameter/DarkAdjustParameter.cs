/*
 * A nine-step enumerated setting whose ordinal, 0 to 8, indexes two tables: the one returned
 * through GetPrinterValueArray and the one read by PrinterSetValue. Both tables and the enum must
 * keep the same length and order.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for DarkAdjustParameter.
	/// </summary>
	public class DarkAdjustParameter : EnumeratedParameterBase
	{
		private string[] _printerReadValues = { "-40%", "-30%", "-20%", "-10%", "+00%", "+10%", "+20%", "+30%", "+40%" };
		private string[] _printerWriteValues = { "60", "70", "80", "90", "100", "110", "120", "130", "140" };

		public DarkAdjustParameter()
		{
		}


		public DarkAdjustParameter( int expression ) : base( expression )
		{
		}


		public DarkAdjustParameter( string expression ) : base( expression )
		{
		}


		protected override System.Type GetEnumType()
		{
			return typeof( enumedValueList );
		}


		protected override string[] GetPrinterValueArray()
		{
			return _printerReadValues;
		}


		public enum enumedValueList
		{
			DarkAdjust_60,
			DarkAdjust_70,
			DarkAdjust_80,
			DarkAdjust_90,
			DarkAdjust_100,
			DarkAdjust_110,
			DarkAdjust_120,
			DarkAdjust_130,
			DarkAdjust_140
		}


		#region Properties

		public override int DefaultValue
		{
			get{ return (int)enumedValueList.DarkAdjust_100; }
		}


		public override bool Protected
		{
			get{ return false; }
		}


		public override bool ReadOnly
		{
			get{ return false; }
		}

		#endregion

	
		public static implicit operator string( DarkAdjustParameter parameter )
		{
			return parameter.ToString();
		}


		#region PrinterInformation Write Methods

		public string PrinterSetValue()
		{
			// Value is used directly as an index, so only ordinals 0 to 8 work. The default,
			// DarkAdjust_100, is ordinal 4, which pairs with "+00%" in the read table and returns
			// "100" here.
			return _printerWriteValues[this.Value];
		}

		#endregion
	}
}
