using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	/// <summary>
	/// Chooses which certificate to use. It is marked Protected, and its default of 0 means
	/// "Current".
	/// </summary>
	public class CertificateActionParameter : EnumeratedParameterBase
	{
		/// <summary>
		/// The order must match enumedValueList. "Factory Default" has no digit, so its display
		/// text is derived by capitalising each word.
		/// </summary>
		private string[] _printerValues = new string[] {"Current", "Factory Default", "Install New"};

		public enum enumedValueList
		{
			CertAction_UseCurrent = 0,
			CertAction_UseFactoryDefault,
			CertAction_InstallNew
		}

		public CertificateActionParameter() : base()
		{}

		public CertificateActionParameter(int expression) : base(expression)
		{}

		public CertificateActionParameter(string expression) : base(expression)
		{}				 

		public static implicit operator string(CertificateActionParameter properties)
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
