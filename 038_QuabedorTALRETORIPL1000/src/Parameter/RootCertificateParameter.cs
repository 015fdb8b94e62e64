/*
 * A root certificate text setting that defaults to an empty string and adds no input pattern.
 */
namespace Quabedor.TALRETOR.IPL1000.Parameter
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
