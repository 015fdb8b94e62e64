/*
 * Describes each optional hardware part a printer can carry: its display name, a comma-separated
 * list of contribution tokens, the holder type it fits into, and a count worked out from the
 * printer's query reply text. EvaluateQueryReply does the detection: it scans the reply with a
 * regular expression and returns how many of that option are present, where zero means absent.
 * Memory modules compare sizes parsed from the reply with their own Size. Printheads must match
 * both the model name and the dot width, and they also expose fixed geometry and speed defaults
 * through IPrinthead. No class keeps state, so each call depends only on the reply it is given.
 */
using System;
using Quabedor.Fingerprint.Core.Configuration.Option;
using System.Text.RegularExpressions;
using System.Resources;

namespace Quabedor.Fensanor.FP860.Configuration.Option
{
    /// <summary>
    /// The contribution lists UART twice because this one board supplies two serial ports.
    /// </summary>
    public class DualSerialInterface : OptionBase
    {
        public override string Name    { get { return "Dual Serial Interface Board"; } }
        public override string Contribution    { get { return "UART,UART"; } }
        public override Type GetOptionHolderType()    { return typeof(InterfaceBoardHolder); }
        /// <summary>
        /// The literal, case-sensitive pattern counts every non-overlapping "Duart" in the reply,
        /// so a reply naming two boards returns 2. Any longer word containing "Duart" also counts.
        /// </summary>
        public override int EvaluateQueryReply(string reply)    { return Regex.Matches(reply, "Duart").Count; }
    }
	
    public class IndustrialInterface : OptionBase
    {
        public override string Name    { get { return "Industrial Interface Board"; } }
        /// <summary>
        /// One board contributes two tokens, INDIF and UART, separated by a comma in the same way
        /// as the dual serial board.
        /// </summary>
        public override string Contribution    { get { return "INDIF,UART"; } }
        public override Type GetOptionHolderType()    { return typeof(InterfaceBoardHolder); }
        /// <summary>
        /// Counts every occurrence of "Industrial" anywhere in the reply, so any text containing
        /// that word raises the count, not only a board listing.
        /// </summary>
        public override int EvaluateQueryReply(string reply)    { return Regex.Matches(reply, "Industrial").Count; }
    }
	
    public class ParallellInterface : OptionBase
    {
        public override string Name    { get { return "IEEE 1284 Interface Board"; } }
        public override string Contribution    { get { return "1284"; } }
        public override Type GetOptionHolderType()    { return typeof(InterfaceBoardHolder); }
        /// <summary>
        /// Counts occurrences of the literal "IEEE1284", with no space or separator; a reply that
        /// writes it differently yields 0.
        /// </summary>
        public override int EvaluateQueryReply(string reply)    { return Regex.Matches(reply, "IEEE1284").Count; }
    }

    public class WiredNetworkInterface : OptionBase
    {
        public WiredNetworkInterface()
        {
        }
        public override string Name { get { return "EasyLAN Ethernet Interface"; } }
        public override string Contribution { get { return "LAN"; } }
        public override Type GetOptionHolderType() { return typeof(NicBoardHolder); }
        /// <summary>
        /// The match needs exactly one space between IFNAME and sis0. Each listing of that
        /// interface adds one, so a reply that repeats the line reports 2.
        /// </summary>
        public override int EvaluateQueryReply(string reply) { return Regex.Matches(reply, "IFNAME sis0").Count; }
    }
	
    public class WirelessNetworkInterface : OptionBase
    {
        public WirelessNetworkInterface()
        {
        }
        public override string Name { get { return "EasyLAN Wireless Interface"; } }
        public override string Contribution { get { return "WLAN"; } }
        public override Type GetOptionHolderType() { return typeof(NicBoardHolder); }
        /// <summary>
        /// Detection works like the wired interface but looks for the wi0 interface name, so both
        /// network options can be reported from the same reply.
        /// </summary>
        public override int EvaluateQueryReply(string reply) { return Regex.Matches(reply, "IFNAME wi0").Count; }
    }

    public class FlashSimm4 : OptionBase, IMemory
    {
        public override string Name { get { return "FLASH SIMM module 4 Mbyte"; } }
        public override string Contribution { get { return "FSIMM4"; } }
        public override Type GetOptionHolderType() { return typeof(FlashSimmHolder); }
		
        public override int EvaluateQueryReply(string reply)
        {
            int optionCount = 0;
            // Groups 2 and 3 capture the first two of three k-suffixed numbers that follow a
            // /dev/flashN entry; the third number is required but not captured. Because [^/]+
            // cannot cross a slash, each match stays within one device entry and is cut off at the
            // next path.
            MatchCollection matches = Regex.Matches(reply, @"/dev/(flash\d)(?:[^/])+\s+(\d+)k\s+(\d+)k\s+\d+k");
            foreach (Match match in matches)
            {
                // Summing the two captured sizes gives the module's total in k. For example,
                // "3072k 1024k" gives 4096. The \d+ groups always parse as digits, but a number
                // too large for int makes int.Parse throw OverflowException.
                int length = int.Parse(match.Groups[2].Value) + int.Parse(match.Groups[3].Value);
                // Only an exact total equal to Size counts. Each matching device adds one, so two
                // 4096k flash entries return 2, and an 8192k entry is left for FlashSimm8.
                if (length == Size)
                    optionCount++;
            }
            return optionCount;
        }
		
        /// <summary>
        /// Size is in the same k units as the reply, so 4096 corresponds to the 4 Mbyte in the
        /// name.
        /// </summary>
        public int Size { get { return 4096; } }
    }

    public class FlashSimm8 : OptionBase, IMemory
    {
        public override string Name { get { return "FLASH SIMM module 8 Mbyte"; } }
        public override string Contribution { get { return "FSIMM8"; } }
        public override Type GetOptionHolderType() { return typeof(FlashSimmHolder); }
		
        public override int EvaluateQueryReply(string reply)
        {
            int optionCount = 0;
            // Same pattern as FlashSimm4. Only the size comparison against 8192 differs, for
            // example "6144k 2048k" totals 8192 and counts here.
            MatchCollection matches = Regex.Matches(reply, @"/dev/(flash\d)(?:[^/])+\s+(\d+)k\s+(\d+)k\s+\d+k");
            foreach (Match match in matches)
            {
                int length = int.Parse(match.Groups[2].Value) + int.Parse(match.Groups[3].Value);
                if (length == Size)
                    optionCount++;
            }
            return optionCount;
        }
		
        public int Size { get { return 8192; } }
    }

    public class RamSimm16 : OptionBase, IMemory
    {
        public override string Name { get { return "RAM SIMM module 16 Mbyte"; } }
        public override string Contribution { get { return "RSIMM16"; } }
        public override Type GetOptionHolderType() { return typeof(RamSimmHolder); }
		
        public override int EvaluateQueryReply(string reply)
        {
            int optionCount = 0;
			
            // Singleline lets .* cross line breaks, and because .* is greedy the captured number
            // is the last whitespace-separated number followed by "Ram" after "Loc Start". A
            // single match therefore usually runs to the end of the table, so the result is
            // normally 0 or 1.
            MatchCollection matches = Regex.Matches(reply, @"Loc Start.*\s+(\d+)\s+Ram", RegexOptions.Singleline);
            foreach (Match match in matches)
            {
                // The Ram size is taken directly as one number rather than summed as in the flash
                // modules; for example "16384 Ram" gives 16384.
                int length = int.Parse(match.Groups[1].Value);
                // Exact equality, so the same reply can never count for both RamSimm16 and
                // RamSimm8.
                if (length == Size)
                    optionCount++;
            }
            return optionCount;
        }
		
        public int Size { get { return 16384; } }
    }

    public class RamSimm8 : OptionBase, IMemory
    {
        public override string Name { get { return "RAM SIMM module 8 Mbyte"; } }
        public override string Contribution { get { return "RSIMM8"; } }
        public override Type GetOptionHolderType() { return typeof(RamSimmHolder); }
		
        public override int EvaluateQueryReply(string reply)
        {
            int optionCount = 0;
			
            MatchCollection matches = Regex.Matches(reply, @"Loc Start.*\s+(\d+)\s+Ram", RegexOptions.Singleline);
            foreach (Match match in matches)
            {
                int length = int.Parse(match.Groups[1].Value);
                if (length == Size)
                    optionCount++;
            }
            return optionCount;
        }
		
        /// <summary>
        /// 8192 equals the FlashSimm8 size, but the two are never confused because the RAM and
        /// flash patterns read different parts of the reply.
        /// </summary>
        public int Size { get { return 8192; } }
    }

    public class RealTimeClock : OptionBase
    {
        public override string Name    { get { return "Real time clock"; } }
        public override string Contribution    { get { return "RTC"; } }
        public override Type GetOptionHolderType()    { return typeof(RtcHolder); }
        /// <summary>
        /// Counts every case-sensitive "RTC" substring, so any other token containing those letters
        /// also raises the count.
        /// </summary>
        public override int EvaluateQueryReply(string reply)    { return Regex.Matches(reply, "RTC").Count; }
    }

    public class RfidModule : OptionBase
    {
        public override string Name    { get { return "RFID Module"; } }
        /// <summary>
        /// Like the interface boards, the module occupies an InterfaceBoardHolder and also
        /// contributes a UART.
        /// </summary>
        public override string Contribution    { get { return "RFID,UART"; } }
        public override Type GetOptionHolderType()    { return typeof(InterfaceBoardHolder); }

        public override int EvaluateQueryReply(string reply)
        {
            int optionCount = 0;
            // The model gate comes first: on any model other than PM4i, PX4i or PX6i the result is
            // always 0, even if RFIDUART is present. The result is never more than 1.
            if (Regex.IsMatch(reply, "model:(?:PM4i|PX4i|PX6i)"))
                optionCount = Regex.IsMatch(reply, "RFIDUART") ? 1 : 0;
            return optionCount;  
        }
    }

    public class PrintheadPF2i200 : OptionBase, IPrinthead
    {
        public override string Name    { get { return "Printhead 203 dpi"; } }
        public override string Contribution    { get { return "PH200DPI"; } }
        public override Type GetOptionHolderType()    { return typeof(PrintheadHolder); }

        public override int EvaluateQueryReply(string reply)
        {
            int optionCount = 0;
            // Singleline lets .+ cross lines, and its greediness means the last "printhead:" in
            // the reply is the one read. Regex.Match checks only the first match. The res group is
            // captured but not used, and dots must follow res after exactly one whitespace
            // character.
            Match match2 = Regex.Match(reply, @"model:(?<model>\w+).+printhead:(?<res>\d+)\s(?<dots>\d+)", RegexOptions.Singleline);
            // The && chain short-circuits, so int.Parse runs only after a successful match.
            // IndexOf accepts any word token that contains PF2i. The dot width is what tells heads
            // of the same model apart.
            if (match2.Success && match2.Groups["model"].Value.IndexOf("PF2i") > -1 && int.Parse(match2.Groups["dots"].Value) == WidthDots)
                optionCount = 1;
            return optionCount;
        }

        /// <summary>
        /// WidthDots does double duty: it is the detection key and the basis of WidthMillimeter.
        /// </summary>
        public int WidthDots    { get { return 448; } }
        public double ResolutionDotsPerInch    { get { return 203.2; } }
        /// <summary>
        /// The int is divided by a double, so there is no integer truncation. For example, 448 /
        /// 203.2 * 25.4 = 56 mm, because one dot at 203.2 dpi is exactly 0.125 mm.
        /// </summary>
        public double WidthMillimeter    { get { return (WidthDots / ResolutionDotsPerInch) * 25.4; } }
        public virtual int PrintSpeedMin    { get { return 100; } }
        public int PrintSpeedMax    { get { return 200; } }
        /// <summary>
        /// In every printhead the default speed lies between PrintSpeedMin and PrintSpeedMax; here
        /// it equals the minimum.
        /// </summary>
        public int PrintSpeedDefault    { get { return 100; } }
        public int XstartDefault    { get { return 24; } }
        public int LengthDefault    { get { return 1200; } }
    }

    public class PrintheadPF4i200 : OptionBase, IPrinthead
    {
        public override string Name    { get { return "Printhead 203 dpi"; } }
        public override string Contribution    { get { return "PH200DPI"; } }
        public override Type GetOptionHolderType()    { return typeof(PrintheadHolder); }

        public override int EvaluateQueryReply(string reply)
        {
            int optionCount = 0;
            Match match2 = Regex.Match(reply, @"model:(?<model>\w+).+printhead:(?<res>\d+)\s(?<dots>\d+)", RegexOptions.Singleline);
            // PF4i200 and PF4i300 pass the same model check and are told apart only by dots, 832
            // versus 1248.
            if (match2.Success && match2.Groups["model"].Value.IndexOf("PF4i") > -1 && int.Parse(match2.Groups["dots"].Value) == WidthDots)
                optionCount = 1;
            return optionCount;
        }

        public int WidthDots    { get { return 832; } }
        public double ResolutionDotsPerInch    { get { return 203.2; } }
        /// <summary>
        /// 832 dots at 0.125 mm each give 104 mm.
        /// </summary>
        public double WidthMillimeter    { get { return (WidthDots / ResolutionDotsPerInch) * 25.4; } }
        public virtual int PrintSpeedMin    { get { return 100; } }
        public int PrintSpeedMax    { get { return 200; } }
        public int PrintSpeedDefault    { get { return 100; } }
        public int XstartDefault    { get { return 24; } }
        public int LengthDefault    { get { return 1200; } }
    }

    public class PrintheadPF4i300 : OptionBase, IPrinthead
    {
        public override string Name    { get { return "Printhead 300 dpi"; } }
        public override string Contribution    { get { return "PH300DPI"; } }
        public override Type GetOptionHolderType()    { return typeof(PrintheadHolder); }

        public override int EvaluateQueryReply(string reply)
        {
            int optionCount = 0;
            Match match2 = Regex.Match(reply, @"model:(?<model>\w+).+printhead:(?<res>\d+)\s(?<dots>\d+)", RegexOptions.Singleline);
            // A PF4i reply reporting 1248 dots selects this class; any other width leaves it at 0.
            if (match2.Success && match2.Groups["model"].Value.IndexOf("PF4i") > -1 && int.Parse(match2.Groups["dots"].Value) == WidthDots)
                optionCount = 1;
            return optionCount;
        }

        public int WidthDots    { get { return 1248; } }
        public double ResolutionDotsPerInch    { get { return 300d; } }
        /// <summary>
        /// 1248 / 300 * 25.4 gives about 105.66 mm, slightly wider than the 832-dot 203 dpi head on
        /// the same model.
        /// </summary>
        public double WidthMillimeter    { get { return (WidthDots / ResolutionDotsPerInch) * 25.4; } }
        public virtual int PrintSpeedMin    { get { return 100; } }
        public int PrintSpeedMax    { get { return 150; } }
        public int PrintSpeedDefault    { get { return 100; } }
        /// <summary>
        /// 36 and 1800 are 1.5 times the 24 and 1200 used by the 203 dpi heads.
        /// </summary>
        public int XstartDefault    { get { return 36; } }
        public int LengthDefault    { get { return 1800; } }
    }

    public class PrintheadPM4i200 : OptionBase, IPrinthead
    {
        public override string Name    { get { return "Printhead 203 dpi"; } }
        public override string Contribution    { get { return "PH200DPI"; } }
        public override Type GetOptionHolderType()    { return typeof(PrintheadHolder); }

        public override int EvaluateQueryReply(string reply)
        {
            int optionCount = 0;
            Match match2 = Regex.Match(reply, @"model:(?<model>\w+).+printhead:(?<res>\d+)\s(?<dots>\d+)", RegexOptions.Singleline);
            // PM4i200 shares the 832-dot width with PF4i200, so the model substring alone decides
            // between them.
            if (match2.Success && match2.Groups["model"].Value.IndexOf("PM4i") > -1 && int.Parse(match2.Groups["dots"].Value) == WidthDots)
                optionCount = 1;
            return optionCount;
        }

        public int WidthDots    { get { return 832; } }
        public double ResolutionDotsPerInch    { get { return 203.2; } }
        /// <summary>
        /// 832 dots give 104 mm, the same as PF4i200.
        /// </summary>
        public double WidthMillimeter    { get { return (WidthDots / ResolutionDotsPerInch) * 25.4; } }
        public virtual int PrintSpeedMin    { get { return 100; } }
        public int PrintSpeedMax    { get { return 200; } }
        public int PrintSpeedDefault    { get { return 100; } }
        public int XstartDefault    { get { return 24; } }
        public int LengthDefault    { get { return 1200; } }
    }

    public class PrintheadPM4i300 : OptionBase, IPrinthead
    {
        public override string Name    { get { return "Printhead 300 dpi"; } }
        public override string Contribution    { get { return "PH300DPI"; } }
        public override Type GetOptionHolderType()    { return typeof(PrintheadHolder); }

        public override int EvaluateQueryReply(string reply)
        {
            int optionCount = 0;
            Match match2 = Regex.Match(reply, @"model:(?<model>\w+).+printhead:(?<res>\d+)\s(?<dots>\d+)", RegexOptions.Singleline);
            if (match2.Success && match2.Groups["model"].Value.IndexOf("PM4i") > -1 && int.Parse(match2.Groups["dots"].Value) == WidthDots)
                optionCount = 1;
            return optionCount;
        }

        public int WidthDots    { get { return 1248; } }
        public double ResolutionDotsPerInch    { get { return 300d; } }
        /// <summary>
        /// Like PF4i300, 1248 dots at 300 dpi give about 105.66 mm.
        /// </summary>
        public double WidthMillimeter    { get { return (WidthDots / ResolutionDotsPerInch) * 25.4; } }
        public virtual int PrintSpeedMin    { get { return 100; } }
        /// <summary>
        /// The maximum speed of 150 is below the 200 of the PM4i 203 dpi head, while the minimum
        /// and default are the same.
        /// </summary>
        public int PrintSpeedMax    { get { return 150; } }
        public int PrintSpeedDefault    { get { return 100; } }
        public int XstartDefault    { get { return 36; } }
        public int LengthDefault    { get { return 1800; } }
    }

    public class PrintheadPX4i200 : OptionBase, IPrinthead
    {
        public override string Name    { get { return "Printhead 203 dpi"; } }
        public override string Contribution    { get { return "PH200DPI"; } }
        public override Type GetOptionHolderType()    { return typeof(PrintheadHolder); }

        public override int EvaluateQueryReply(string reply)
        {
            int optionCount = 0;
            Match match2 = Regex.Match(reply, @"model:(?<model>\w+).+printhead:(?<res>\d+)\s(?<dots>\d+)", RegexOptions.Singleline);
            // Selected only when the model token contains PX4i and the reported dots equal 896.
            if (match2.Success && match2.Groups["model"].Value.IndexOf("PX4i") > -1 && int.Parse(match2.Groups["dots"].Value) == WidthDots)
                optionCount = 1;
            return optionCount;
        }

        public int WidthDots    { get { return 896; } }
        public double ResolutionDotsPerInch    { get { return 203.2; } }
        /// <summary>
        /// 896 dots at 0.125 mm give 112 mm.
        /// </summary>
        public double WidthMillimeter    { get { return (WidthDots / ResolutionDotsPerInch) * 25.4; } }
        public virtual int PrintSpeedMin    { get { return 100; } }
        public int PrintSpeedMax    { get { return 300; } }
        /// <summary>
        /// The default of 200 sits inside the 100 to 300 range.
        /// </summary>
        public int PrintSpeedDefault    { get { return 200; } }
        public int XstartDefault    { get { return 24; } }
        public int LengthDefault    { get { return 1200; } }
    }

    public class PrintheadPX4i300 : OptionBase, IPrinthead
    {
        public override string Name    { get { return "Printhead 300 dpi"; } }
        public override string Contribution    { get { return "PH300DPI"; } }
        public override Type GetOptionHolderType()    { return typeof(PrintheadHolder); }

        public override int EvaluateQueryReply(string reply)
        {
            int optionCount = 0;
            Match match2 = Regex.Match(reply, @"model:(?<model>\w+).+printhead:(?<res>\d+)\s(?<dots>\d+)", RegexOptions.Singleline);
            // A PX4i reply with 1322 dots selects this head instead of the 896-dot one.
            if (match2.Success && match2.Groups["model"].Value.IndexOf("PX4i") > -1 && int.Parse(match2.Groups["dots"].Value) == WidthDots)
                optionCount = 1;
            return optionCount;
        }

        public int WidthDots    { get { return 1322; } }
        public double ResolutionDotsPerInch    { get { return 300d; } }
        /// <summary>
        /// 1322 * 25.4 / 300 gives about 111.93 mm.
        /// </summary>
        public double WidthMillimeter    { get { return (WidthDots / ResolutionDotsPerInch) * 25.4; } }
        public virtual int PrintSpeedMin    { get { return 100; } }
        public int PrintSpeedMax    { get { return 300; } }
        public int PrintSpeedDefault    { get { return 200; } }
        public int XstartDefault    { get { return 36; } }
        /// <summary>
        /// 36 and 1800 are 1.5 times the 203 dpi defaults of 24 and 1200, the same as PF4i300.
        /// </summary>
        public int LengthDefault    { get { return 1800; } }
    }

    public class PrintheadPX6i200 : OptionBase, IPrinthead
    {
        public override string Name    { get { return "Printhead 203 dpi"; } }
        public override string Contribution    { get { return "PH200DPI"; } }
        public override Type GetOptionHolderType()    { return typeof(PrintheadHolder); }

        public override int EvaluateQueryReply(string reply)
        {
            int optionCount = 0;
            Match match2 = Regex.Match(reply, @"model:(?<model>\w+).+printhead:(?<res>\d+)\s(?<dots>\d+)", RegexOptions.Singleline);
            // Requires PX6i in the model token and 1344 dots. RfidModule accepts the same model
            // name independently.
            if (match2.Success && match2.Groups["model"].Value.IndexOf("PX6i") > -1 && int.Parse(match2.Groups["dots"].Value) == WidthDots)
                optionCount = 1;
            return optionCount;
        }

        public int WidthDots    { get { return 1344; } }
        public double ResolutionDotsPerInch    { get { return 203.2; } }
        /// <summary>
        /// 1344 dots at 0.125 mm give 168 mm, the widest of the 203 dpi heads.
        /// </summary>
        public double WidthMillimeter    { get { return (WidthDots / ResolutionDotsPerInch) * 25.4; } }
        public virtual int PrintSpeedMin    { get { return 100; } }
        /// <summary>
        /// The maximum of 225 is shared by both PX6i heads.
        /// </summary>
        public int PrintSpeedMax    { get { return 225; } }
        public int PrintSpeedDefault    { get { return 200; } }
        public int XstartDefault    { get { return 24; } }
        public int LengthDefault    { get { return 1200; } }
    }

    public class PrintheadPX6i300 : OptionBase, IPrinthead
    {
        public override string Name    { get { return "Printhead 300 dpi"; } }
        public override string Contribution    { get { return "PH300DPI"; } }
        public override Type GetOptionHolderType()    { return typeof(PrintheadHolder); }

        public override int EvaluateQueryReply(string reply)
        {
            int optionCount = 0;
            Match match2 = Regex.Match(reply, @"model:(?<model>\w+).+printhead:(?<res>\d+)\s(?<dots>\d+)", RegexOptions.Singleline);
            // A PX6i reply reporting 1984 dots selects this head.
            if (match2.Success && match2.Groups["model"].Value.IndexOf("PX6i") > -1 && int.Parse(match2.Groups["dots"].Value) == WidthDots)
                optionCount = 1;
            return optionCount;
        }

        public int WidthDots    { get { return 1984; } }
        public double ResolutionDotsPerInch    { get { return 300d; } }
        /// <summary>
        /// 1984 * 25.4 / 300 gives about 167.98 mm, almost the same as the 203 dpi PX6i head.
        /// </summary>
        public double WidthMillimeter    { get { return (WidthDots / ResolutionDotsPerInch) * 25.4; } }
        public virtual int PrintSpeedMin    { get { return 100; } }
        public int PrintSpeedMax    { get { return 225; } }
        public int PrintSpeedDefault    { get { return 200; } }
        public int XstartDefault    { get { return 36; } }
        /// <summary>
        /// 1800 is 1.5 times the 1200 of the PX6i 203 dpi head, and 36 is 1.5 times its 24.
        /// </summary>
        public int LengthDefault    { get { return 1800; } }
    }
	
}
