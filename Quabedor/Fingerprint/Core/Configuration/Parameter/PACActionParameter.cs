/*
 * Defines a protected, writable enumerated parameter with printer strings Current and Install New
 * for values 0 and 1, default 0.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class PACActionParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The generated display strings equal these, since each word is already capitalised, so
		/// case-insensitive printer matching covers both.
		/// </summary>
		private string[] _printerValues = new string[] {"Current", "Install New"};

		public enum enumedValueList
		{
			PACAction_UseCurrent = 0,
			PACAction_InstallNew
		}

		public PACActionParameter() : base()
		{}

		public PACActionParameter(int expression) : base(expression)
		{}

		public PACActionParameter(string expression) : base(expression)
		{}				 

		/// <summary>
		/// Returns the printer string for the current value.
		/// </summary>
		public static implicit operator string(PACActionParameter properties)
		{
			return properties.ToString();
		}

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		public override int DefaultValue
		{
			get
			{
				return 0;
			}
		}

		public override bool Protected
		{
			get
			{
				return true;
			}
		}

		public override bool ReadOnly
		{
			get
			{
				return false;
			}
		} 				
	}
}
