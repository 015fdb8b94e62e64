/*
 * Defines the capture and replacement patterns for the top form backup feed adjustment, whose
 * value is letters, digits and spaces up to the next comma.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class TopFormBackupParameterHandler : ParameterHandlerBase
	{
		public TopFormBackupParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			// The value may contain spaces, so multi-word settings are captured whole.
			get { return @"(?<tag>FEEDADJ  ,TOP FORM BACKUP),(?<value>[\w\x20]+)"; }
		}

		override public string ReplaceRegEx
		{
			// The tag group is written back unchanged, so the two spaces before its comma are
			// kept.
			get { return @"${tag}," + PropertyValue; }
		}
	}
}
