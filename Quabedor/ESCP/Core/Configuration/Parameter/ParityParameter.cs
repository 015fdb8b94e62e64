/*
 * Maps a three-way parity enum to one-letter printer codes and display labels by position, so
 * ordinals 0, 1 and 2 give "N"/"None", "E"/"Even" and "O"/"Odd".
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for ParityParameter.
	/// </summary>
	public class ParityParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Both arrays and enumedValueList must keep the same length and order. Inserting a member
		/// in one without the others shifts every later pairing.
		/// </summary>
		private string[] _printerValues = { "N", "E", "O" };
		private string[] _presentationValues = { "None", "Even", "Odd"};


		public ParityParameter()
		{
		}


		public ParityParameter( int expression ) : base( expression )
		{
		}


		public ParityParameter( string expression ) : base( expression )
		{
		}


		protected override string[] GetPresentationValueArray()
		{
			return _presentationValues;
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
			Parity_NONE,
			Parity_EVEN,
			Parity_ODD
		}


		public override int DefaultValue
		{
			get{ return (int)enumedValueList.Parity_NONE; }
		}


		public override bool Protected
		{
			get{ return false; }
		}


		public override bool ReadOnly
		{
			get{ return false; }
		}


		public static implicit operator string(ParityParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
