/*
 * Describes the 300 dpi printhead for TALRETOR/PD42 models: its fixed width, speed and length
 * limits, plus a reply check that decides whether a connected printer has this head.
 */
using System;
using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Delta.FP1010.Option {
	
	public class PrintheadPD41PD42300 : OptionBase, IPrinthead {
		#region OptionBase
		public override string Name { get { return "Printhead 300 dpi"; } }
		public override string Contribution { get { return "PH300DPI"; } }
		public override Type GetOptionHolderType() { return typeof(PrintheadHolder); }
		/// <summary>
		/// Returns 1 only if the model contains TALRETOR or PD42 and the dot count after
		/// "printhead:" is 1248. A reply of "printhead:203 832" gives 0, so this head and the 203
		/// dpi head never match the same reply.
		/// </summary>
		public override int EvaluateQueryReply(string reply) {
			int i = 0;
			System.Text.RegularExpressions.Match mch = System.Text.RegularExpressions.Regex.Match(reply, @"model:(?<model>\w+).+printhead:(?<res>\d+)\s(?<dots>\d+)", System.Text.RegularExpressions.RegexOptions.Singleline);
			if (mch.Success) {
				if (mch.Groups["model"].Value.IndexOf("TALRETOR") > -1 || mch.Groups["model"].Value.IndexOf("PD42") > -1) {
					if (int.Parse(mch.Groups["dots"].Value) == WidthDots) {
						i = 1;
					}
				}
			}
			return i;
		}
		#endregion

		#region IPrinthead Members
		public int WidthDots { get { return 1248; } }
		public double ResolutionDotsPerInch { get { return 300.0; } }
		/// <summary>
		/// 1248 / 300 = 4.16 inches, which times 25.4 gives about 105.7 mm.
		/// </summary>
		public double WidthMillimeter { get { return (WidthDots / ResolutionDotsPerInch) * 25.4; } }
		public int PrintSpeedMin { get { return 50; } }
		public int PrintSpeedMax { get { return 100; } }
		public int PrintSpeedDefault { get { return 75; } }
		public int XstartDefault { get { return 0; } }
		public int LengthDefault { get { return 1800; } }
		#endregion
	}
	
}
