using System;

namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is whether or not the printer is allowed to do Dynamic DNS.
    /// If this is set to TSIG, the printer will use Transaction Signatures
    /// with the DNS Server, otherwise DNS Updates would not be for TSIG.
    /// (Contact your DNS Administrator)
    /// Please use the Value property, and ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
    public class DDNSmodeParameter : EnumeratedBaseParameter
	{
		public enum enumedValueList
		{
			/// <summary>
			/// The numbers 0 to 2 index _printerValues, so both lists must keep the same order.
			/// </summary>
			DISABLE = 0,
			ENABLE,
			TSIG
		}

		/// <summary>
		/// Printer strings indexed by the enum values. This order must match enumedValueList.
		/// </summary>
		private string[] _printerValues = new string[]
		{
			"DISABLE",
			"ENABLE",
			"TSIG"
		};


		public DDNSmodeParameter(): base()
		{
		}

		public DDNSmodeParameter( int expression ): base( expression )
		{
		}

		public DDNSmodeParameter( string expression ): base( expression )
		{
		}

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}

		public override int DefaultValue
		{
			get
			{
				// Dynamic DNS is off unless it is set otherwise.
				return (int)enumedValueList.DISABLE;
			}
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		public static implicit operator DDNSmodeParameter(DDNSmodeParameter.enumedValueList enumValue)
		{
			return new DDNSmodeParameter((int) enumValue);
		}

		public static implicit operator DDNSmodeParameter(string enumValueName)
		{
			return new DDNSmodeParameter(enumValueName);
		}

		public static implicit operator String(DDNSmodeParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
