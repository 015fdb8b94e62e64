/*
 * Reads and rewrites the print speed setting, with Capture overridden to adjust the matched value
 * before it is stored in PropertyValue. Capture matches CaptureRegEx once, trims trailing line
 * breaks, turns "0" or "1" into "2", and throws when the tag is not found. ReplaceRegEx then
 * writes PropertyValue back after the tag.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public class PrintSpeed200ParameterHandler : ParameterHandlerBase
	{
		public PrintSpeed200ParameterHandler(IParameter parameter)
			: base(parameter)
		{
		}

		override public string CaptureRegEx
		{
			// The value class takes letters, digits, spaces and parentheses, so a value such as "4
			// (IPS)" is captured whole.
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
				// Same rule as the 300 handler: trailing CR/LF removed, then "0" or "1" become
				// "2".
				string v1 = value.TrimEnd('\r', '\n');
				// Trailing spaces are trimmed only for the test, so "1  " becomes "2", while "3  "
				// is stored with its spaces.
				if (v1.TrimEnd(' ').Equals("0") || v1.TrimEnd(' ').Equals("1"))
				{
					v1 = "2";
				}
				PropertyValue = v1;
			}
			else
			{
				// Throws when the speed line is missing from the dump.
				throw new ApplicationException("Failed to capture data for " + GetType().Name);
			}
		}
	}
}
