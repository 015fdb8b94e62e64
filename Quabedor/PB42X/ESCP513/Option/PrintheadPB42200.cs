/*
 * Describes the PB42's 203 dpi printhead for PrintheadHolder: it is detected through the
 * escape-prefixed {PH?} request and reply scoring, and supplies fixed width, resolution, speed and
 * start defaults through IPrinthead.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.ESCP.Core.Configuration.Option;
using Quabedor.ESCP.Core.Device;

namespace Quabedor.PB42X.ESCP513.Option
{
	/// <summary>
	/// Used to implement a Printhead class based on ESCP.Core.Configuration.Option.OptionBase
	/// </summary>
	public class PrintheadPB42200 : OptionBase, IPrinthead
	{
		#region IOption implementation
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

		public override Type GetOptionHolderType() {
			return typeof(PrintheadHolder);
		}

		public override string QueryExp 
		{
			get
			{
				return "\x1b\u007bPH?\u007d";
			}
		}

		public override int EvaluateQueryReply(string reply)
		{
			int result = 0;
			// Needs "{PH!", at least one character, then "DD:" and a word; the captured word must
			// parse as an int equal to 203, so "...DD:203" scores 1, while a non-numeric word
			// makes int.Parse throw.
			Match m = Regex.Match(reply, @"\{PH!.+DD:(?<printhead>\w+)");

			if(m.Success && int.Parse(m.Groups["printhead"].Value)==203)
			{
				result = 1;
			}

			return result;
		}

		#endregion

		#region IPrinthead implementation

		public override bool Browsable
		{
			get
			{
				return false;
			}
		}

		public int WidthDots
		{
			get
			{
				return 864;
			}
		}

		public double WidthMillimeter
		{
			get
			{
				// WidthDots is promoted to double before dividing by 203.2, so 864 / 203.2 * 25.4
				// gives 108 mm.
				return ((double)(this.WidthDots / this.ResolutionDotsPerInch) * 25.4);
			}
		}

		public double ResolutionDotsPerInch
		{
			get
			{
				return 203.2;
			}
		}

		public int PrintSpeedMin
		{
			get
			{
				return 50;
			}
		}

		public int PrintSpeedMax
		{
			get
			{
				return 150;
			}
		}

		public int PrintSpeedDefault
		{
			get
			{
				return 100;
			}
		}

		public int XstartDefault
		{
			get
			{
				return 0;
			}
		}

		public int LengthDefault
		{
			get
			{
				return 1200;
			}
		}

		#endregion
	}
}
