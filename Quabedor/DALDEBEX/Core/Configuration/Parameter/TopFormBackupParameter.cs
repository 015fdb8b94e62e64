using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Configuration.Parameter
{
	/// <summary>
	/// Whether the printer backs the media up to the top of form before printing ("FEEDADJ  ,TOP FORM BACKUP").
	/// </summary>
	public class TopFormBackupParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Position N is the printer text for enum value N; both must keep the same order.
		/// </summary>
		private string[] _printerValues = { "DISABLE", "ENABLE" };

		public enum enumedValueList
		{
			TopFormBackup_DISABLE, TopFormBackup_ENABLE
		}

		private int _defaultValue = 1;

		public TopFormBackupParameter() : base() { }
		public TopFormBackupParameter(int expression) : base(expression) { }
		public TopFormBackupParameter(string expression) : base(expression) { }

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
		/// Index 1, "ENABLE".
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

		public static implicit operator string(TopFormBackupParameter parameter)
		{
			return parameter.ToString();
		}
	}
}
