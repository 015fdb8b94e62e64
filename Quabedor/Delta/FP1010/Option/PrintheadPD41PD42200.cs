using System;
using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Delta.FP1010.Option {
	
	/// <summary>
	/// 203 dpi head for TALRETOR/PD42 models, 832 dots wide, with print speed limited to 50–150.
	/// </summary>
	public class PrintheadPD41PD42200 : OptionBase, IPrinthead {
		#region OptionBase
		public override string Name { get { return "Printhead 203 dpi"; } }
		public override string Contribution { get { return "PH200DPI"; } }
		public override Type GetOptionHolderType() { return typeof(PrintheadHolder); }
		/// <summary>
		/// Returns 1 only when the reply names a TALRETOR or PD42 model and reports exactly 832 dots,
		/// otherwise 0. Singleline lets the match span several reply lines.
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
		public int WidthDots { get { return 832; } }
		public double ResolutionDotsPerInch { get { return 203.2; } }
		/// <summary>
		/// This is double division because the resolution is a double: 832 / 203.2 × 25.4 = 104.0
		/// mm.
		/// </summary>
		public double WidthMillimeter { get { return (WidthDots / ResolutionDotsPerInch) * 25.4; } }
		public int PrintSpeedMin { get { return 50; } }
		public int PrintSpeedMax { get { return 150; } }
		public int PrintSpeedDefault { get { return 100; } }
		public int XstartDefault { get { return 0; } }
		public int LengthDefault { get { return 1200; } }
		#endregion
	}
	
}
