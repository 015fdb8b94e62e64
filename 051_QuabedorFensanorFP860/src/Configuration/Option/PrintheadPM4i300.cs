/*
 * Describes a 300 dpi PM4i printhead option in PrintheadHolder. It uses the same reply pattern as
 * the 203 dpi PM4i class, and only the dot count separates them: a PM4i reply reporting 1248 dots
 * returns 1, while one reporting 832 returns 0.
 */
using System;
using System.Text.RegularExpressions;

using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Fensanor.FP860.Configuration.Option
{
    public class PrintheadPM4i300 : OptionBase, IPrinthead
    {
        public override string Name { get { return "Printhead 300 dpi"; } }

        public override string Contribution { get { return "PH300DPI"; } }

        public override Type GetOptionHolderType() { return typeof(PrintheadHolder); }

        public override int EvaluateQueryReply(string reply)
        {
            const int UNCLASSIFIED = 0;
            const int MATCH = 1;
            int ret = UNCLASSIFIED;
            Match m = Regex.Match(reply, @"model:(?<model>\w+).+printhead:(?<res>\d+)\s(?<dots>\d+)", RegexOptions.Singleline);
            // The model is tested by substring, so any model text containing PM4i passes. A reply
            // lacking either field fails the match, and the && short-circuit returns 0 before any
            // parsing.
            if (m.Success && m.Groups["model"].Value.IndexOf("PM4i") > -1 && int.Parse(m.Groups["dots"].Value) == WidthDots)
            {
                ret = MATCH;
            }

            return ret;
        }

        public int WidthDots { get { return 1248; } }

        public double ResolutionDotsPerInch { get { return 300.0; } }

        /// <summary>
        /// 1248 / 300.0 * 25.4 ≈ 105.66 mm.
        /// </summary>
        public double WidthMillimeter { get { return (WidthDots / ResolutionDotsPerInch) * 25.4; } }

        public virtual int PrintSpeedMin { get { return 100; } }

        public int PrintSpeedMax { get { return 150; } }

        public int PrintSpeedDefault { get { return 100; } }

        public int XstartDefault { get { return 36; } }

        public int LengthDefault { get { return 1800; } }
    }
}
