/*
 * Chooses which certificate to use: index 0, 1 or 2 maps to the printer string at the same
 * position. It defaults to the current certificate and is marked Protected.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter 
{
	public class CertificateActionParameter : EnumeratedParameterBase 
	{
		public enum enumedValueList 
		{
			CertAction_UseCurrent = 0,
			CertAction_UseFactoryDefault = 1,
			CertAction_InstallNew = 2,
		}
		/// <summary>
		/// The two-word entries still match loose input; e.g. "factory default" matches "Factory
		/// Default" ignoring case and sets index 1.
		/// </summary>
		private string[] _printerValues = new string[] {"Current", "Factory Default", "Install New"};	
	
		public CertificateActionParameter()
		{
		}

		public CertificateActionParameter(int expression) : base(expression)
		{
		}

		public CertificateActionParameter(string expression) : base(expression)
		{
		}

		protected sealed override Type GetEnumType()
		{
			return typeof (enumedValueList);
		}

		protected sealed override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		public override int DefaultValue
		{
			get{return (int)enumedValueList.CertAction_UseCurrent;}
		}
		
		public override bool Protected
		{
			get{return true;}
		}
		
		public override bool ReadOnly
		{
			get{return false;}
		}


		public static implicit operator string(CertificateActionParameter properties)
		{
			return properties.ToString();
		}

	}

}
