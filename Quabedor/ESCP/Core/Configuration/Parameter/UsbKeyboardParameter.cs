/*
 * Maps a four-layout enum to printer strings and display labels by position, so ordinals 0 to 3
 * give US, Swedish, French and German, with US as the default.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	public class UsbKeyboardParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Printer values are upper case while _presentation uses mixed case. Both arrays must keep
		/// enumedValueList order, since GERMAN (3) finds "GERMAN" and "German" only at index 3.
		/// </summary>
		private string[] _printerValues = { "US", "SWEDISH", "FRENCH", "GERMAN" };
		private string[] _presentation = { "US", "Swedish", "French", "German" };
		

		public UsbKeyboardParameter()
		{
		}


		public UsbKeyboardParameter( int expression ) : base( expression )
		{
		}


		public UsbKeyboardParameter( string expression ) : base( expression )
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
			US,
			SWEDISH,
			FRENCH,
			GERMAN
		}

		#endregion


		#region EnumeratedParameterBase Overrides

		public override int DefaultValue
		{
			get{ return (int)enumedValueList.US; }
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

		public static implicit operator string(UsbKeyboardParameter parameter)
		{
			return parameter.ToString();
		}

		#endregion
	}
}
