/*
 * A fixed parity setting with one enum member, Parity_NONE, paired at index 0 with printer value
 * "N" and display label "None". It is read-only, and that member is the default.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for ParityPB42Parameter.
	/// </summary>
	public class ParityPB42Parameter : EnumeratedParameterBase
	{
		/// <summary>
		/// These single-entry arrays are a one-choice subset of the three-entry tables in
		/// ParityParameter, with the same pairing at index 0.
		/// </summary>
		private string[] _printerValues = { "N" };
		private string[] _presentationValues = { "None" }; 

		public ParityPB42Parameter()
		{
		}

		public ParityPB42Parameter( int expression ) : base( expression )
		{
		}


		public ParityPB42Parameter( string expression ) : base( expression )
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
			Parity_NONE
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
			get{ return true; }
		}


		public static implicit operator string(ParityPB42Parameter parameter)
		{
			return parameter.ToString();
		}
	}
}
