// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/RootCertificateParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/RootCertificateParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * A root certificate text setting that defaults to an empty string and adds no input pattern.
 */
namespace Quabedor.Delta.IPL1060.Parameter
{
	public class RootCertificateParameter : StringBaseParameter
	{
		public RootCertificateParameter()
		{
		}
		public RootCertificateParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get{return "";}
		}
	
	}
}
