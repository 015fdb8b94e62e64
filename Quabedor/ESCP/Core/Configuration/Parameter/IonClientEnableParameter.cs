/*
 * Maps a two-member enum to lower-case printer strings by position: IonClientEnable_disable (0) to
 * "disable" and IonClientEnable_default (1) to "default".
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for IonClientEnableParameter.
	/// </summary>
	public class IonClientEnableParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// These strings are lower case, unlike the upper-case printer values of the other
		/// enumerated settings, and they keep the enum's order.
		/// </summary>
		private string[] _printerValues = { "disable", "default" };


		public IonClientEnableParameter()
		{
		}


		public IonClientEnableParameter( int expression ) : base( expression )
		{
		}


		public IonClientEnableParameter( string expression ) : base( expression )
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
			IonClientEnable_disable,
			IonClientEnable_default
		}


		public override int DefaultValue
		{
			// The default is ordinal 1, which pairs with "default" in _printerValues.
			get{ return (int)enumedValueList.IonClientEnable_default; }
		}


		public override bool Protected
		{
			get{ return false; }
		}


		public override bool ReadOnly
		{
			get{ return false; }
		}


		public static implicit operator string( IonClientEnableParameter parameter )
		{
			return parameter.ToString();
		}
	}
}
