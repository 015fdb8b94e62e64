/*
 * Describes the 203 dpi printhead option, which fits only the printhead holder. Its query runs
 * getenv and lsdev on the device. The reply counts as a match (returns 1) when a PRODUCT word
 * containing TALRETOR or PD42 appears and a later Resolution= value equals the first three
 * characters of this head's resolution. Width and length defaults feed the parameter defaults set
 * by the option set.
 */
using System;
using System.Text.RegularExpressions;

using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Delta.DALDEBEX1060.Option
{
	/// <summary>
	/// Summary description for PrintheadPD41PD42200.
	/// </summary>
	public class PrintheadPD41PD42200 : OptionBase, Quabedor.DALDEBEX.Core.Configuration.Option.IPrinthead
	{
		public override string Name { get { return "Printhead 203 dpi";} }
		public override string Contribution	{ get {	return "PH200DPI";	} }
		public override Type GetOptionHolderType() { return typeof(PrintheadHolder); }

		//----------------
		public override string QueryExp
		{
			get {return "run\"getenv\"\rrun\"lsdev\"\r";}
		}

		public override int EvaluateQueryReply(string reply)
		{
			int ret=0;
			
			// Singleline lets ".+" cross line breaks, so PRODUCT and Resolution can sit on
			// different lines. Because ".+" is greedy, the last Resolution= in the reply is the
			// one captured.
			Match matchPhFound=Regex.Match(reply, @"PRODUCT (?<model>\w+).+Resolution=(?<res>\d+)", RegexOptions.Singleline);
			if(matchPhFound.Success)
			{
				// A model word is accepted if it contains TALRETOR or PD42 anywhere.
				if ((matchPhFound.Groups["model"].Value.IndexOf("TALRETOR") > -1) ||
                    (matchPhFound.Groups["model"].Value.IndexOf("PD42") > -1))
				{
					// The resolution 203.2 formats as "203.2", and its first three characters are
					// "203". So "Resolution=203" returns 1, while "Resolution=300" or
					// "Resolution=2032" returns 0.
					if (matchPhFound.Groups["res"].Value==this.ResolutionDotsPerInch.ToString().Substring(0,3))
					{
						ret=1;
					}
				}
			}

			return ret;
		}

		//----- IPrinthead implementation: -----------------------------
		public int WidthDots { get { return 832; } }
		public double ResolutionDotsPerInch { get {return 203.2;} }
		/// <summary>
		/// 832 dots / 203.2 dpi × 25.4 gives 104.0 mm.
		/// </summary>
		public double WidthMillimeter	{ get { return ((double)this.WidthDots/this.ResolutionDotsPerInch)*25.4;} }
        // Printspeeds are properties of Printdrivers, not printheads
		public int LengthDefault { get { return 1200; } }
		public int TearBarOffsetDefault { get { return 106; } }
	}
}
