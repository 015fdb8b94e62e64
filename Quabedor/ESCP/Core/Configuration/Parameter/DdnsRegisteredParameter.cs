/*
 * Pairs a two-member enum with printer strings by position, so DdnsRegistered_NO (0) stands for
 * "NO" and DdnsRegistered_YES (1) for "YES".
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for DdnsRegisteredParameter.
	/// </summary>
	public class DdnsRegisteredParameter : EnumeratedParameterBase
	{
		private string[] _printerValues = { "NO", "YES" };


		public DdnsRegisteredParameter()
		{
		}


		public DdnsRegisteredParameter( int expression ) : base( expression )
		{
		}


		public DdnsRegisteredParameter( string expression ) : base( expression )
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
			DdnsRegistered_NO,
			DdnsRegistered_YES
		}


		public override int DefaultValue
		{
			// The default is ordinal 0, which pairs with "NO". The setting is writable, since
			// ReadOnly returns false, and it is not flagged Protected.
			get{ return (int)enumedValueList.DdnsRegistered_NO; }
		}


		public override bool Protected
		{
			get{ return false; }
		}


		public override bool ReadOnly
		{
			get{ return false; }
		}


		public static implicit operator string( DdnsRegisteredParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
