/*
 * String parameter holding a root certificate file setting; its DefaultValue override returns the
 * empty string.
 */
using Quabedor.Delta.IPL1060.Parameter;

namespace Quabedor.Delta.IPL1060.File
{
	/// <summary>
	/// Summary description for RootCertificateFile.
	/// </summary>
	public class RootCertificateFile: StringBaseParameter
	{
		public RootCertificateFile():base()
		{
		}

		public RootCertificateFile(string expression):base(expression)
		{
		}

		public override string DefaultValue
		{
			get 
			{
				return ""; 
			}
		}

	}
}
