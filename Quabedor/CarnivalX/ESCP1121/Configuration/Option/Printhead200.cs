using System;
using System.Text.RegularExpressions;


namespace Quabedor.CarnivalX.ESCP1121.Configuration.Option
{
	/// <summary>
	/// 203 dpi printhead option. It fits only the printhead holder and is hidden from browsing.
	/// </summary>
	public class Printhead200 : ESCP.Core.Configuration.Option.OptionBase, ESCP.Core.Configuration.Option.IPrinthead
	{
		#region - IOption Members -
		public override string Name
		{
			get { return "Printhead 203 dpi"; }
		}

		public override string Contribution
		{
			get { return "PH200DPI"; }
		}

		public override Type GetOptionHolderType()
		{
			return typeof(ESCP.Core.Configuration.Option.PrintheadHolder);
		}

		public override string QueryExp
		{
			// Printhead300 sends the same query. The two options are told apart only by the number
			// after "DD:" in the reply.
			get { return "\x1B{PH?}"; }
		}

		/// <summary>
		/// Returns 1 only when the reply reports 203. Any other number, or a reply without the
		/// pattern, gives 0.
		/// </summary>
		public override int EvaluateQueryReply(string reply)
		{
			int ret = 0;

			Match m = Regex.Match(reply, "{PH!.+DD:(?<printhead>\\w+)");

			if (m.Success)
			{
				// \w also matches letters and underscores, so a non-numeric capture makes
				// int.Parse throw.
				int printhead = int.Parse(m.Groups["printhead"].Value);

				if (printhead == 203)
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
			get { return 203.2; 
		    }
		}

		/// <summary>
		/// Example: 384 / 203.2 * 25.4 = 48 mm.
		/// </summary>
		public double WidthMillimeter
		{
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
