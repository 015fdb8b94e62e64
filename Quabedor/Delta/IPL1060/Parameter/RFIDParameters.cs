/*
 * Defines the RFID settings: an OFF/ON switch, a retry count, a signed tag position adjustment and
 * a void text string. The integer types only supply a default and limits. The enumerated one also
 * supplies an enum and the printer strings at matching indexes.
 */
namespace Quabedor.Delta.IPL1060.Parameter
{
	public class RFIDEnableParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Index 0 is "OFF" and index 1 is "ON", the same order as enumedValueList, so the default
		/// of 0 means OFF.
		/// </summary>
		private string[] _printerValues = {"OFF", "ON"};

		public RFIDEnableParameter()
		{
		}

		public RFIDEnableParameter(int expression) : base(expression)
		{
		}

		public RFIDEnableParameter(string expression)
			: base(expression)
		{
		}

		protected override System.Type GetEnumType()
		{
			return typeof (enumedValueList);
		}

		public override int DefaultValue
		{
			get
			{
				return 0;
			}
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		/// <summary>
		/// Casts the enum to its ordinal and passes that to the int constructor; for example, ON
		/// becomes 1.
		/// </summary>
		public static implicit operator RFIDEnableParameter(enumedValueList enumValue)
		{
			return new RFIDEnableParameter((int) enumValue);
		}

		public static implicit operator RFIDEnableParameter(string enumValueName)
		{
			return new RFIDEnableParameter(enumValueName);
		}

		/// <summary>
		/// Delegates to ToString, so converting a null parameter throws a NullReferenceException.
		/// </summary>
		public static implicit operator string(RFIDEnableParameter parameter)
		{
			return parameter.ToString();
		}

		public enum enumedValueList
			{
				OFF,
				ON
			}
	}

	public class RFIDRetriesParameter : IntegerBaseParameter
	{
		public RFIDRetriesParameter()
		{
		}

		public RFIDRetriesParameter(int expression) : base(expression)
		{
		}

		public RFIDRetriesParameter(string expression)
			: base(expression)
		{
		}

		public override int DefaultValue
		{
			get
			{
				return 0;
			}
		}

		public override int MinValue
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Retries are bounded 0 to 10, and the default of 0 sits at the lower limit.
		/// </summary>
		public override int MaxValue
		{
			get
			{
				return 10;
			}
		}
	}

	public class RFIDTagAdjustParameter : IntegerBaseParameter
	{
		public RFIDTagAdjustParameter()
		{
		}

		public RFIDTagAdjustParameter(int expression) : base(expression)
		{
		}

		public RFIDTagAdjustParameter(string expression)
			: base(expression)
		{
		}

		public override int DefaultValue
		{
			get
			{
				return 0;
			}
		}

		public override int MinValue
		{
			get
			{
				return -32000;
			}
		}

		public override int MaxValue
		{
			get
			{
				return 32000;
			}
		}
	}

	public class RFIDVoidTextParameter : StringBaseParameter
	{
		public RFIDVoidTextParameter()
		{
		}

		public RFIDVoidTextParameter(string expression)
			: base(expression)
		{
		}

		public override string DefaultValue
		{
			get
			{
				return "";
			}
		}
	}
}
