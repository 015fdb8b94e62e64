/*
 * Captures the text inside cutter(...) up to the first ")" and writes back cutter(value). For
 * example, "cutter(on)" with a value of off becomes "cutter(off)".
 */
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	public class AlertCutterErrorParameterHandler : ParameterHandlerBase
	{		
		public AlertCutterErrorParameterHandler(IParameter parameter):base(parameter){}

		public override string CaptureRegEx
		{
			get
            { 
                return @"(?<tag>cutter)\((?<value>[^\)]*)\)";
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
