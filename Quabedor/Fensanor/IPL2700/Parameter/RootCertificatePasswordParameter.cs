// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/RootCertificatePasswordParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * A root certificate password text setting, empty by default, that overrides Protected to report
 * true.
 */
namespace Quabedor.Fensanor.IPL2700.Parameter
{
	public class RootCertificatePasswordParameter : StringBaseParameter
	{
		public RootCertificatePasswordParameter()
		{
		}
		public RootCertificatePasswordParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get{return "";}
		}
	
		public override bool Protected
		{
			get{return true;}
		}
	}
}
