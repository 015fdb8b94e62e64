/*
 * Maps an off/on enum to the printer strings "OFF" and "ON" by position, with HpJetAdmin_Off as
 * ordinal 0 and the default.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for HpJetAdminParameter.
	/// </summary>
	public class HpJetAdminParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Entry order must match enumedValueList, because HpJetAdmin_On (1) reaches "ON" only
		/// through its ordinal.
		/// </summary>
		private string[] _printerValues = { "OFF" , "ON"};


		public HpJetAdminParameter()
		{
		}


		public HpJetAdminParameter( int expression ) : base( expression )
		{
		}


		public HpJetAdminParameter( string expression ) : base( expression )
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
			HpJetAdmin_Off,
			HpJetAdmin_On
		}


		public override int DefaultValue
		{
			get{ return (int)enumedValueList.HpJetAdmin_Off; }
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
		public static implicit operator string( HpJetAdminParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
