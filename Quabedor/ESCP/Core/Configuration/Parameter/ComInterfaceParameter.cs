/*
 * A two-choice enumerated setting: its enumedValueList ordinal picks matching entries in two
 * parallel string tables, one of printer values and one of display labels.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	public class ComInterfaceParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Printer spellings in enum order, so index 0 is "IEEE 1284" and index 1 is "USB DEVICE".
		/// Adding an enum member needs an entry here and in _presentation at the same position.
		/// </summary>
		private string[] _printerValues = { "IEEE 1284", "USB DEVICE" };
		private string[] _presentation = { "IEEE 1284", "USB Device" };

		public ComInterfaceParameter()
		{
		}


		public ComInterfaceParameter( int expression ) : base( expression )
		{
		}


		public ComInterfaceParameter( string expression ) : base( expression )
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


		#region Enumerations

		public enum enumedValueList
		{
			IEEE1284,
			USBDEVICE
		}

		#endregion


		#region EnumeratedParameterBase Overrides

		public override int DefaultValue
		{
			get{ return (int)enumedValueList.IEEE1284; }
		}

		protected override string[] GetPresentationValueArray()
		{
			return _presentation;
		}

		#endregion


		#region Properties

		public override bool Protected
		{
			get{ return false; }
		}


		public override bool ReadOnly
		{
			get{ return false; }
		}

		#endregion


		#region Operators

		public static implicit operator string(ComInterfaceParameter parameter)
		{
			return parameter.ToString();
		}

		#endregion
	}
}
