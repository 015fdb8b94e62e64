/*
 * Describes the 300 dpi printhead option for the printhead holder. Its query and reply check match
 * the 203 dpi head, except that the reply's Resolution value must equal "300". Its exact 300.0
 * resolution is what makes the option set activate PrintSpeed300 instead of PrintSpeed200. It also
 * exposes print speed limits and an X start default.
 */
using System;
using System.Text.RegularExpressions;

using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Delta.DALDEBEX1060.Option
{
	/// <summary>
	/// Summary description for PrintheadPD41PD42300.
	/// </summary>
	public class PrintheadPD41PD42300 : OptionBase, Quabedor.DALDEBEX.Core.Configuration.Option.IPrinthead
	{
		public override string Name { get { return "Printhead 300 dpi";} }
		public override string Contribution	{ get {	return "PH300DPI";	} }
		public override Type GetOptionHolderType() { return typeof(PrintheadHolder); }

		//----------------
		public override string QueryExp
		{
			get {return "run\"getenv\"\rrun\"lsdev\"\r";}
		}

		public override int EvaluateQueryReply(string reply)
		{
			int ret=0;
			
			Match matchPhFound=Regex.Match(reply, @"PRODUCT (?<model>\w+).+Resolution=(?<res>\d+)", RegexOptions.Singleline);
			if(matchPhFound.Success)
			{
				if((matchPhFound.Groups["model"].Value.IndexOf("TALRETOR")>-1)||
					(matchPhFound.Groups["model"].Value.IndexOf("PD42")>-1))
				{
					// The resolution 300.0 formats as "300", and the first three characters are
					// again "300". A reply with "Resolution=300" returns 1, while "Resolution=203"
					// returns 0.
					if (matchPhFound.Groups["res"].Value==this.ResolutionDotsPerInch.ToString().Substring(0,3))
					{
						ret=1;
					}
				}
			}

			return ret;
		}

		//----- IPrinthead implementation: ---------------------------------------------
		public int WidthDots { get { return 1248; } }
		public double ResolutionDotsPerInch { get {return 300.0;} }
		/// <summary>
		/// 1248 dots / 300 dpi × 25.4 gives 105.664 mm.
		/// </summary>
		public double WidthMillimeter	{ get { return ((double)this.WidthDots/this.ResolutionDotsPerInch)*25.4;} }
		public int PrintSpeedMin { get { return 50; } }
		public int PrintSpeedMax { get { return 200; } }
		public int XstartDefault { get { return 32; } }
		/// <summary>
		/// These defaults (1800 length, 156 tear bar offset) are the ones the option set copies
		/// into its parameters when this head is installed.
		/// </summary>
		public int LengthDefault { get { return 1800; } }
		public int TearBarOffsetDefault { get { return 156; } }
        
        
	}
}
