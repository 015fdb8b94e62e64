/*
 * A single-choice enumerated setting: ordinal 0, HARDWARE, pairs with printer value "H" and
 * display label "Hardware". With one member, that value is both the default and the only choice.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for HandshakePB42Parameter.
	/// </summary>
	public class HandshakePB42Parameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Each array holds one entry, matching the one enum member, and both line up with it at
		/// index 0.
		/// </summary>
		private string[] _presentationValues = { "Hardware" };
		private string[] _printerValues = { "H" };


		public HandshakePB42Parameter()
		{
		}


		public HandshakePB42Parameter(int expression) : base(expression)
		{
		}


		public HandshakePB42Parameter(string expression) : base(expression)
		{
		}


		protected override string[] GetPresentationValueArray()
		{
			return _presentationValues;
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
			HARDWARE
		}


		public override int DefaultValue
		{
			get { return (int)enumedValueList.HARDWARE; }
		}


		public override bool Protected
		{
			get{ return false; }
		}


		public override bool ReadOnly
		{
			get{ return true; }
		}


		public static implicit operator string( HandshakePB42Parameter parameter )
		{
			return parameter.ToString();
		}
	}
}
