/*
 * Handles "PRINT DEFS  ,PRINT DEFS  ,PRINT SPEED" and overrides Capture so that a captured speed
 * of 0 or 1 is stored as 2. Other speeds are stored as read.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class PrintSpeed300ParameterHandler : ParameterHandlerBase
	{
		public PrintSpeed300ParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}

		override public string CaptureRegEx
		{
			get { return @"(?<tag>PRINT DEFS  ,PRINT DEFS  ,PRINT SPEED),(?<value>[\w\x20\(\)]+)"; }
		}

		override public string ReplaceRegEx
		{
			get { return @"${tag}," + PropertyValue; }
		}

		public override void Capture(string expression)
		{
			Match m = Regex.Match(expression, CaptureRegEx);
			if (m.Success)
			{
				string value = m.Groups["value"].Value;
				string v1	 = value.TrimEnd('\r','\n');
				// Trailing spaces are ignored only for this test, so "1 " becomes "2" while "3 "
				// is stored with its space. When nothing matches, Capture throws
				// ApplicationException naming the type.
				if (v1.TrimEnd(' ').Equals("0") || v1.TrimEnd(' ').Equals("1"))
				{
					v1="2";
				}
				PropertyValue = v1;
			}
			else
			{
				throw new ApplicationException("Failed to capture data for " + GetType().Name);
			}
		}
	}
}
