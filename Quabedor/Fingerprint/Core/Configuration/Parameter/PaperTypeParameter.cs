/*
 * An enumerated parameter with two paper choices. GetEnumType gives EnumeratedParameterBase the
 * enum, and GetPrinterValueArray gives it the printer strings in the same order. The default is
 * the second member, and the parameter is writable.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class PaperTypeParameter : EnumeratedParameterBase
	{
		public enum enumedValueList
		{
			PaperType_DIRECT_THERMAL,
			PaperType_TRANSFER
		}

		/// <summary>
		/// Positions pair with the enum: "DIRECT THERMAL" at 0, "TRANSFER" at 1.
		/// </summary>
		private string[] _printerValues =
			{
			"DIRECT THERMAL",
			"TRANSFER"
			};

		public PaperTypeParameter()
		{
		}

		public PaperTypeParameter(int expression):base(expression)
		{
		}

		public PaperTypeParameter(string expression):base(expression)
		{
		}

		protected override Type GetEnumType()
		{
			return typeof (enumedValueList);
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		/// <summary>
		/// 1 is the value of PaperType_TRANSFER, so the default is transfer rather than direct
		/// thermal.
		/// </summary>
		public override int DefaultValue
		{
			get
			{
				return 1;
			}
		}

		public override bool Protected
		{
			get
			{
				return false;
			}
		}

		public override bool ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static implicit operator string (PaperTypeParameter parameter)
		{
			return parameter.ToString();
		}
	} //PaperTypeParameter
} //Quabedor.Fingerprint.Core.Configuration.Parameter
