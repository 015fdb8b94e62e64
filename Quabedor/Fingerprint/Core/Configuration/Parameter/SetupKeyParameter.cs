/*
 * A two-state enumerated parameter. It returns its enum and the parallel printer strings to
 * EnumeratedParameterBase. The default is the second member, and the parameter is writable and
 * unprotected.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class SetupKeyParameter : EnumeratedParameterBase
	{
		public enum enumedValueList
		{
			SetupKey_Off,
			SetupKey_On
		}

		/// <summary>
		/// The order follows enumedValueList: "OFF" at 0 for SetupKey_Off, "ON" at 1 for
		/// SetupKey_On.
		/// </summary>
		private string[] _printerValues =
			{
			"OFF",
			"ON"
			};

		public SetupKeyParameter()
		{
		}

		public SetupKeyParameter(int expression):base(expression)
		{
		}

		public SetupKeyParameter(string expression):base(expression)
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
		/// 1 is the value of SetupKey_On, so the default is on.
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

		public static implicit operator string (SetupKeyParameter parameter)
		{
			return parameter.ToString();
		}
	} //SetupKeyParameter
} //Quabedor.Fingerprint.Core.Configuration.Parameter
