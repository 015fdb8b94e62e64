// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/CPUBoardRevParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// The CPU board revisions, index for index with the board numbers lsdev reports. RevB (2) is
	/// the upgraded board that takes network type, WEP switch, ad hoc, WPA2 and PAC settings.
	/// </summary>
	public enum enumCPUBoardRev
	{
		RevA_1 = 0,
		RevA_2 = 1,
		RevB = 2,
		TALRETOR = 3,
		PD42 = 4,
		DeltaUpgrade = 5,
	}

	/// <summary>
	/// The CPU board of the printer, read from the "CPU" line of lsdev; the board numbers are the
	/// ones the Fingerprint core's CPUBoardRevParameter lists. Read only.
	/// </summary>
	public class CPUBoardRevParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Printer values, index for index with enumCPUBoardRev.
		/// </summary>
		private string[] _printerValues = new string[] {"1-971130", "1-971630", "1-971156", "1-971161", "1-971160", "1-971171"};

		public CPUBoardRevParameter()
		{
		}
		public CPUBoardRevParameter(int expression) : base(expression)
		{
		}
		public CPUBoardRevParameter(string expression) : base(expression)
		{
		}
		protected override Type GetEnumType()
		{
			return typeof(enumCPUBoardRev);
		}
		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}
		public override int DefaultValue
		{
			get { return (int)enumCPUBoardRev.RevB; }
		}
		public override bool ReadOnly
		{
			get { return true; }
		}
		public static implicit operator string(CPUBoardRevParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
