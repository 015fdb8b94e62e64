using System;
using System.Text.RegularExpressions;
using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.AlnoVik.FP1240.Configuration.Option
{
    /// <summary>
    /// The 203 dpi printhead of the PB3 printers, 576 dots wide. It is detected from the printhead
    /// line of the printer's option listing, like the other Fingerprint printheads.
    /// </summary>
    public class PrintheadPB3x : OptionBase, IPrinthead
    {
        public override string Name    { get { return "Printhead 203 dpi"; } }
        public override string Contribution    { get { return "PH200DPI"; } }
        public override Type GetOptionHolderType()    { return typeof(PrintheadHolder); }

        /// <summary>
        /// Counts one printhead when the reply names a PB3 model and a head of WidthDots dots.
        /// </summary>
        public override int EvaluateQueryReply(string reply)
        {
            int optionCount = 0;
            Match match = Regex.Match(reply, @"model:(?<model>\w+).+printhead:(?<res>\d+)\s(?<dots>\d+)", RegexOptions.Singleline);
            if (match.Success && match.Groups["model"].Value.IndexOf("PB3") > -1 && int.Parse(match.Groups["dots"].Value) == WidthDots)
                optionCount = 1;
            return optionCount;
        }

        public int WidthDots    { get { return 576; } }
        public double ResolutionDotsPerInch    { get { return 203.2; } }
        public double WidthMillimeter    { get { return (WidthDots / ResolutionDotsPerInch) * 25.4; } }
        public int PrintSpeedMin    { get { return 10; } }
        public int PrintSpeedMax    { get { return 100; } }
        public int PrintSpeedDefault    { get { return 75; } }
        public int XstartDefault    { get { return 0; } }
        public int LengthDefault    { get { return 1200; } }
    }
}
