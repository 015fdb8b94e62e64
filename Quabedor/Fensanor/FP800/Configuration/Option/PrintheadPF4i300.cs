/*
 * Describes a 300 dpi printhead option, 1248 dots wide, for PF4i models, which fits only a
 * PrintheadHolder. EvaluateQueryReply shares its regex and model check with PrintheadPF4i200. It
 * returns 1 only when the reported printhead dot count is 1248, and 0 otherwise. The IPrinthead
 * values match the 300 dpi branch of PM4iOptionSet.ManageParameters.
 */
using System;
using System.Text.RegularExpressions;

using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Fensanor.FP800.Configuration.Option
{
	/// <summary>
	/// Create option
	/// </summary>
	/// <remarks>Implements interface for identification and the entire set of features provided by this option</remarks>
	public class PrintheadPF4i300 : OptionBase, IPrinthead
	{

		#region Overrides

		public override string Name
		{
			get
			{
				return "Printhead 300 dpi";
			}
		}

		public override string Contribution
		{
			get
			{
				return "PH300DPI";
			}
		}

		public override Type GetOptionHolderType()
		{
			//must match printheadHolder object to be compatible
			return typeof(PrintheadHolder);
		}

		public override int EvaluateQueryReply(string reply)
		{
			int isPh300Dpi = 0;

			Match m = Regex.Match(reply, @"model:(?<model>\w+).+printhead:(?<res>\d+)\s(?<dots>\d+)", RegexOptions.Singleline);
			if (m.Success)
			{
				if (m.Groups["model"].Value.IndexOf("PF4i") > -1)
				{
					// Only the dots group is compared. The res group is captured, but a resolution
					// value in the reply does not affect the result.
					if (System.Int32.Parse(m.Groups["dots"].Value) == this.WidthDots)
					{
						isPh300Dpi = 1;
					}
				}
			}

			return isPh300Dpi;
		}

		#endregion

		#region Implementation of IPrinthead

		public int WidthDots
		{
			get
			{
				return 1248;
			}
		}

		public double ResolutionDotsPerInch
		{
			get
			{
				return 300;
			}
		}

		public double WidthMillimeter
		{
			get
			{
				// 1248 / 300 is 4.16 inches, and times 25.4 that gives 105.664 mm.
				return (WidthDots / ResolutionDotsPerInch) * 25.4;
			}
		}

        public int PrintSpeedMin
        {
            get { return 100; }
        }

        public int PrintSpeedMax
        {
            // This maximum of 150 is lower than the 200 of the 203 dpi heads, matching the
            // Printspeed limit that ManageParameters sets when Is300dpi is true.
            get { return 150; }
        }

        public int PrintSpeedDefault
        {
            get { return 100; }
        }

        public int XstartDefault
        {
            get { return 36;        }
        }

        public int LengthDefault
        {
            get { return 1800; }
        }

		#endregion
	}
}
