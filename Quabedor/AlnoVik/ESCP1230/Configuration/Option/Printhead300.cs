/*
 * Describes the 300 dpi printhead option for the printhead holder: display name, contribution
 * code, the query sent to the printer, how its reply is judged, and fixed width and speed values.
 * It shares the 203 dpi head's query, dot count and speeds, and is hidden from browsing.
 */
using System;
using System.Text.RegularExpressions;

namespace Quabedor.AlnoVik.ESCP1230.Configuration.Option
{
	public class Printhead300 : ESCP.Core.Configuration.Option.OptionBase, ESCP.Core.Configuration.Option.IPrinthead
	{
		#region - IOption Members -
		public override string Name
		{
			get { return "Printhead 300 dpi"; }
		}

		public override string Contribution
		{
			get { return "PH300DPI"; }
		}

		public override Type GetOptionHolderType()
		{
			return typeof(ESCP.Core.Configuration.Option.PrintheadHolder);
		}

		public override string QueryExp
		{
			get { return "\x1B{PH?}"; }
		}

		public override int EvaluateQueryReply(string reply)
		{
			int ret = 0;

			// Greedy .+ takes the value after the last DD:; e.g. {PH!...DD:300} gives 300 and the
			// result 1, any other number or no match gives 0.
			Match m = Regex.Match(reply, "{PH!.+DD:(?<printhead>\\w+)");

			if (m.Success)
			{
				int printhead = int.Parse(m.Groups["printhead"].Value);

				if (printhead == 300)
				{
					ret = 1;
				}
			}



			return ret;

		}

		public override bool Browsable
		{
			get
			{
				return false;
			}
		}
		#endregion

	
		#region - ESCP.Core.Configuration.Option.IPrinting Members -
		public int WidthDots
		{
			get { return 384; }
		}

		public double ResolutionDotsPerInch
		{
			get { return 300.0;
		    }
		}

		public double WidthMillimeter
		{
			// The same 384 dots at 300 dpi give 384 / 300 × 25.4 = 32.512 mm.
			get { return (WidthDots / ResolutionDotsPerInch) * 25.4; }
		}
		#endregion

		#region - ILabelPrinthead Members -
		public int PrintSpeedMin
		{
			get { return 50; }
		}

		public int PrintSpeedMax
		{
			get { return 150; }
		}

		public int PrintSpeedDefault
		{
			get { return 100; }
		}

		public int XstartDefault
		{
			get { return 0; }
		}

		public int LengthDefault
		{
			get { return 1200; }
		}
		#endregion
	}
}
