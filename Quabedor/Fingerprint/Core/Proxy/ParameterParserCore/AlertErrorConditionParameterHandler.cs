/*
 * Captures the text inside error(...) up to the first ")" and rewrites it as error(value), keeping
 * the tag from the match.
 */
using Quabedor.Fingerprint.Core.Configuration.Parameter;
	
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	public class AlertErrorConditionParameterHandler:ParameterHandlerBase
	{		
		public AlertErrorConditionParameterHandler(IParameter parameter):base(parameter){}

		public override string CaptureRegEx
		{
			get { return @"(?<tag>error)\((?<value>[^\)]*)\)"; }
		}

		public override string ReplaceRegEx
		{
			get { return "${tag}(" + PropertyValue + ")"; }
		}
	}
}
