/*
 * A fixed data-bits setting with one enum member and one printer value, so ordinal 0 and "8" are
 * the only choice it carries.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for DatabitsPB42Parameter.
	/// </summary>
	public class DatabitsPB42Parameter : EnumeratedParameterBase
	{
		private string[] _printerValues = { "8" };


		public DatabitsPB42Parameter()
		{
		}


		public DatabitsPB42Parameter( int expression ) : base( expression )
		{
		}


		public DatabitsPB42Parameter( string expression ) : base( expression )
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
			Databits_8
		}


		public override int DefaultValue
		{
			get
			{
				return (int)enumedValueList.Databits_8;
			}
		}


		public override bool Protected
		{
			get{ return false; }
		}


		public override bool ReadOnly
		{
			// This setting is read-only, and since the enum has one member, the default Databits_8
			// is also the only value it can name.
			get{ return true; }
		}


		public static implicit operator string( DatabitsPB42Parameter parameter )
		{
			return parameter.ToString();
		}
	}
}
