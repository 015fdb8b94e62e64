/*
 * Maps a two-member enum to the printer strings "dhcp" and "manual" by position; ordinal 0 pairs
 * with "dhcp" and is the default.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for SmtpFromDhcpParameter.
	/// </summary>
	public class SmtpFromDhcpParameter : EnumeratedParameterBase
	{
		private string[] _printerValues = { "dhcp", "manual" };
		

		public SmtpFromDhcpParameter()
		{
		}


		public SmtpFromDhcpParameter( int expression ) : base( expression )
		{
		}


		public SmtpFromDhcpParameter( string expression ) : base( expression )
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


		/// <summary>
		/// Only the ordinals 0 and 1 link these members to _printerValues, so reordering them swaps
		/// the string each member pairs with.
		/// </summary>
		public enum enumedValueList
		{
			SnmpAutFailureTrap_DHCP,
			SnmpAutFailureTrap_Manual
		}


		public override int DefaultValue
		{
			get{ return (int)enumedValueList.SnmpAutFailureTrap_DHCP; }
		}


		public override bool Protected
		{
			get{ return false; }
		}


		public override bool ReadOnly
		{
			get{ return false; }
		}


		public static implicit operator string( SmtpFromDhcpParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
