// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/RootCertificateParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * A root certificate text setting that defaults to an empty string and adds no input pattern.
 */
namespace Quabedor.Fensanor.IPL2700.Parameter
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
