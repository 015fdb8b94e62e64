/*
 * String-valued parameter that declares only its constructors and an empty default, taking
 * everything else from StringBaseParameter.
 */
using Quabedor.Fensanor.IPL2700.Shared;
using Quabedor.Fensanor.IPL2700.Parameter;

namespace Quabedor.Fensanor.IPL2700.File
{
    public class RootCertificateFile : StringBaseParameter
    {
        public RootCertificateFile() { }
        public RootCertificateFile(string expression) : base(expression) { }

        public override string DefaultValue
        {
            get { return "";  }
        }
    }
}
