/*
 * Describes a 203 dpi PX4i printhead option in PrintheadHolder, giving its width, a speed range of
 * 100 to 300, and position and length defaults. EvaluateQueryReply returns 1 only for a reply
 * whose model contains PX4i and whose printhead entry reports 896 dots.
 */
using System;
using System.Text.RegularExpressions;

using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Fensanor.FP860.Configuration.Option
{
    public class PrintheadPX4i200 : OptionBase, IPrinthead
    {
        public override string Name { get { return "Printhead 203 dpi"; } }

        public override string Contribution { get { return "PH200DPI"; } }

        public override Type GetOptionHolderType() { return typeof(PrintheadHolder); }

        public override int EvaluateQueryReply(string reply)
        {
            const int UNCLASSIFIED = 0;
            const int MATCH = 1;
            int ret = UNCLASSIFIED;
            // Example: a reply containing "model:PX4i" and later "printhead:203 896" yields model
            // PX4i, res 203 and dots 896, so the result is 1.
            Match m = Regex.Match(reply, @"model:(?<model>\w+).+printhead:(?<res>\d+)\s(?<dots>\d+)", RegexOptions.Singleline);
            if (m.Success && m.Groups["model"].Value.IndexOf("PX4i") > -1 && int.Parse(m.Groups["dots"].Value) == WidthDots)
            {
                ret = MATCH;
            }

            return ret;
        }

        public int WidthDots { get { return 896; } }

        public double ResolutionDotsPerInch { get { return 203.2; } }

        /// <summary>
        /// 896 / 203.2 * 25.4 = 112 mm.
        /// </summary>
        public double WidthMillimeter { get { return (WidthDots / ResolutionDotsPerInch) * 25.4; } }

        public virtual int PrintSpeedMin { get { return 100; } }

        public int PrintSpeedMax { get { return 300; } }

        public int PrintSpeedDefault { get { return 200; } }

        public int XstartDefault { get { return 24; } }

        public int LengthDefault { get { return 1200; } }
    }
}
