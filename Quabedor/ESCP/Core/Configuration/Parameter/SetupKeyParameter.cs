/*
 * Maps an off/on enum to the printer strings "OFF" and "ON" by position, and defaults to
 * SetupKey_On, ordinal 1.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for SetupKeyParameter.
	/// </summary>
	public class SetupKeyParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Entries follow enumedValueList order, so SetupKey_Off (0) pairs with "OFF" and
		/// SetupKey_On (1) with "ON".
		/// </summary>
		private string[] _printerValues = { "OFF", "ON"};


		public SetupKeyParameter()
		{
		}


		public SetupKeyParameter( int expression ) : base( expression )
		{
		}


		public SetupKeyParameter( string expression ) : base( expression )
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
			SetupKey_Off,
			SetupKey_On
		}


		public override int DefaultValue
		{
			get{ return (int)enumedValueList.SetupKey_On; }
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
		/// This throws on a null reference, since ToString is called on the argument.
		/// </summary>
		public static implicit operator string( SetupKeyParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
