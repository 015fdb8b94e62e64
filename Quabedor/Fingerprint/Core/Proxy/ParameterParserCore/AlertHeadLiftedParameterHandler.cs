/*
 * Captures the text inside headlifted(...) up to the first ")" and writes back headlifted(value).
 * For example, "headlifted(on)" with a value of off becomes "headlifted(off)".
 */
using Quabedor.Fingerprint.Core.Configuration.Parameter;
	
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	public class AlertHeadLiftedParameterHandler : ParameterHandlerBase
	{			
		public AlertHeadLiftedParameterHandler(IParameter parameter):base(parameter){}

		public override string CaptureRegEx
		{
			get
            { 
                return @"(?<tag>headlifted)\((?<value>[^\)]*)\)";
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
