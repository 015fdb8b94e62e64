/*
 * Defines a protected, writable enumerated parameter with values 0 (printer text Current) and 1
 * (Install New), defaulting to 0.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class ClientCertificateActionParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// Two entries to match the two enum members; adding one without the other makes the base
		/// constructor throw ApplicationException.
		/// </summary>
		private string[] _printerValues = new string[] {"Current", "Install New"};

		public enum enumedValueList
		{
			ClientCertificateAction_UseCurrent = 0,
			ClientCertificateAction_InstallNew
		}

		public ClientCertificateActionParameter() : base()
		{}

		public ClientCertificateActionParameter(int expression) : base(expression)
		{}

		public ClientCertificateActionParameter(string expression) : base(expression)
		{}				 

		/// <summary>
		/// The conversion yields the printer string, for example "Install New" for value 1, not the
		/// enum member name.
		/// </summary>
		public static implicit operator string(ClientCertificateActionParameter properties)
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
