using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class DTOnlyParameterHandler : ParameterHandlerBase
	{
		public DTOnlyParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}
		
		override public string CaptureRegEx
		{
			// \s+ allows any whitespace run between "Paper" and "Type=".
			get { return @"(?<tag>Paper\s+Type=)(?<value>\w+)"; }
		}

		override public string ReplaceRegEx
		{
			// The replacement puts the new value directly after the tag, which already ends in "=", so "Paper
			// Type=X" is written as "Paper Type=NEW".
			get { return @"${tag}" + PropertyValue; }
		}
	}
}
