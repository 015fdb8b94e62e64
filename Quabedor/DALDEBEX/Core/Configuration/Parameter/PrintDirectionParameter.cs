using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Configuration.Parameter
{
	/// <summary>
	/// Print direction ("PRINT DEFS  ,PRINT DEFS  ,PRINT DIRECTION").
	/// </summary>
	public class PrintDirectionParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Position N is the printer text for enum value N; both must keep the same order.
		/// </summary>
		private string[] _printerValues = { "NORMAL", "ROTATED" };

		public enum enumedValueList
		{
			PrintDirection_NORMAL, PrintDirection_ROTATED
		}

		private int _defaultValue = 0;

		public PrintDirectionParameter() : base() { }
		public PrintDirectionParameter(int expression) : base(expression) { }
		public PrintDirectionParameter(string expression) : base(expression) { }

		#region EnumeratedParameterBase implementation

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		#endregion

		#region ParameterBase implementation

		/// <summary>
		/// Index 0, "NORMAL".
		/// </summary>
		public override int DefaultValue
		{
			get { return _defaultValue; }
			set { _defaultValue = value; }
		}

		public override bool Protected
		{
			get { return false; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		#endregion

		public static implicit operator string(PrintDirectionParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
