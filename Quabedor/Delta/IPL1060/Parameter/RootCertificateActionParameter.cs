// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/RootCertificateActionParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
	/// <summary>
	/// Wrapper class for values supported in TALRETOR_OT's RootCertificateActionParameter enumerated type.
	/// </summary>
	public class RootCertificateActionParameter : EnumeratedBaseParameter
	{
		/// <summary>
		/// Position n matches enum value n, and the printer texts keep their spaces.
		/// </summary>
		private string[] _printerValues = new string[] {"Current", "Factory Default", "Install New"};
		public RootCertificateActionParameter()
		{
		}
		public RootCertificateActionParameter(int expression): base(expression)
		{
		}
		public RootCertificateActionParameter(string expression) : base(expression)
		{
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
			get{return (int)enumedValueList.CertAction_UseCurrent;}
		}
		public enum enumedValueList
		{
			CertAction_UseCurrent = 0,
			CertAction_UseFactoryDefault = 1,
			CertAction_InstallNew = 2,
			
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
			get{return false;}
		}
	
	}
}
