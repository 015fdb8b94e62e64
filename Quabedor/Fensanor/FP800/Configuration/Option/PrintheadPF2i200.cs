/*
 * Describes a 203.2 dpi printhead option, 448 dots wide, for PF2i models, which fits only a
 * PrintheadHolder. EvaluateQueryReply returns 1 when a printer reply names a PF2i model and
 * reports a printhead dot count equal to WidthDots, and 0 otherwise. The IPrinthead properties
 * return fixed values.
 */
using System;
using System.Text.RegularExpressions;

using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Fensanor.FP800.Configuration.Option
{
	public class PrintheadPF2i200 : OptionBase, IPrinthead
	{
		public override string Name
		{
			get
			{
				return "Printhead 203 dpi";
			}
		}

		public override string Contribution
		{
			get
			{
				return "PH200DPI"; 
			}
		}

		public override Type GetOptionHolderType()
		{
			//must match printheadHolder object to be compatible
			return typeof(PrintheadHolder);
		}

		public override int EvaluateQueryReply(string reply)
		{
			int isPh200Dpi = 0;

			// Singleline lets the greedy .+ span newlines, so the last "printhead:" in the reply
			// is the one matched. A dot count too large for int makes int.Parse throw
			// OverflowException.
			Match m = Regex.Match(reply, @"model:(?<model>\w+).+printhead:(?<res>\d+)\s(?<dots>\d+)", RegexOptions.Singleline);
			if (m.Success)
			{
				if (m.Groups["model"].Value.IndexOf("PF2i") > -1)
				{
					if (int.Parse(m.Groups["dots"].Value) == this.WidthDots)
					{
						isPh200Dpi = 1;
					}
				}
			}

			return isPh200Dpi;
		}
		#region Implementation of IPrinthead

		public int WidthDots
		{
			get
			{
				return 448;
			}
		}

		public double ResolutionDotsPerInch
		{
			get
			{
				return 203.2;
			}
		}

		public double WidthMillimeter
		{
			get
			{
				// The int width is divided by a double, so the division is floating-point: 448 /
				// 203.2 × 25.4 gives exactly 56 mm.
				return (WidthDots / ResolutionDotsPerInch) * 25.4;
			}
		}

        public int PrintSpeedMin
        {
            get { return 100; }
        }

        public int PrintSpeedMax
        {
            get { return 200; }
        }

        public int PrintSpeedDefault
        {
            get { return 100; }
        }

        public int XstartDefault
        {
            get { return 24; }
        }

        public int LengthDefault
        {
            get { return 1200; }
        }

		#endregion
	}
}
