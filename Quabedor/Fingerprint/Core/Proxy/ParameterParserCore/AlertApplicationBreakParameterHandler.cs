/*
 * Captures the text inside break(...) up to the first ")" and writes back break(value). For
 * example, "break(on)" with a value of off becomes "break(off)".
 */
using Quabedor.Fingerprint.Core.Configuration.Parameter;
	
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	public class AlertApplicationBreakParameterHandler : ParameterHandlerBase
	{				
		public AlertApplicationBreakParameterHandler(IParameter parameter):base(parameter)
		{}

		public override string CaptureRegEx
		{
			get
            { 
                return @"(?<tag>break)\((?<value>[^\)]*)\)";
            }
		}

		public override string ReplaceRegEx
		{
			get
            {
                return "${tag}(" + PropertyValue + ")"; 
            }
		}
	}
}
