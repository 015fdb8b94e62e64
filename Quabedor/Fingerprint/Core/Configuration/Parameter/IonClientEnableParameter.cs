/*
 * An enumerated parameter with two choices. GetEnumType supplies the enum type to
 * EnumeratedParameterBase and GetPrinterValueArray supplies the printer strings. The default
 * points at the second member, and the parameter stays writable.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class IonClientEnableParameter : EnumeratedParameterBase
	{
		public enum enumedValueList
		{
			IonClientEnable_disable,
			IonClientEnable_default
		}

		/// <summary>
		/// The order must match enumedValueList, so "disable" sits at 0 and "default" at 1.
		/// </summary>
		private string[] _printerValues =
			{
			"disable",
			"default"
			};

		public IonClientEnableParameter()
		{
		}

		public IonClientEnableParameter(int expression) :base(expression)
		{
		}

		public IonClientEnableParameter(string expression) :base(expression)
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
		/// 1 is the underlying value of IonClientEnable_default; reordering the enum would change
		/// which choice this selects.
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

		public static implicit operator string (IonClientEnableParameter parameter)
		{
			return parameter.ToString();
		}
	} //IonClientEnableParameter
}
