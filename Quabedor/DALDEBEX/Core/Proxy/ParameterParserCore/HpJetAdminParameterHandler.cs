/*
 * Matches "HPJETADMIN=" and one or more word characters. The replacement puts PropertyValue right
 * after the tag, since the tag itself includes the "=".
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class HpJetAdminParameterHandler : ParameterHandlerBase
	{
		public HpJetAdminParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			get { return @"(?<tag>HPJETADMIN=)(?<value>\w+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}" + PropertyValue; }
		}
	}
}
