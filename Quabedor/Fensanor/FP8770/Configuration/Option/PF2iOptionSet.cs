/*
 * Describes optional hardware that can be detected on five printer models, and sets which settings
 * each model exposes. FlashSimm16, RamSimm32 and the two printhead classes are options: each names
 * the holder type it belongs in, reads a query reply with a regular expression, and returns how
 * many matching units the reply shows. The five option sets extend their FP8760 counterparts. Each
 * constructor adds a NIC board holder, GetSupportedOptions appends this file's options to the base
 * list, and ManageParameters lets the base set parameter flags first and then overrides them.
 * GetSupportedOptions creates new option objects on every call.
 */
using System;
using System.Linq;
using Quabedor.Fensanor.FP8760.Configuration.Option;

namespace Quabedor.Fensanor.FP8770.Configuration.Option
{
    /// <summary>
    /// Flash memory option sized at 16384 kilobytes. A reply can list several flash devices, and
    /// each one whose computed size equals Size counts once.
    /// </summary>
    public class FlashSimm16 : Quabedor.Fingerprint.Core.Configuration.Option.OptionBase, global::Quabedor.Fingerprint.Core.Configuration.Option.IMemory
    {
        public override string Name
        {
            get {
                return "FLASH SIMM module 16 Mbyte";
            }
        }
        public override string Contribution
        {
            get {
                return "FSIMM16";
            }
        }
        /// <summary>
        /// Names the holder class this option belongs to; the RAM module names a different holder.
        /// </summary>
        public override Type GetOptionHolderType()
        {
            return typeof(global::Quabedor.Fingerprint.Core.Configuration.Option.FlashSimmHolder);
        }
        public override int EvaluateQueryReply(string reply)
        {
            int retVal = 0;
            // Each match starts at a /dev/flash name ending in a digit. It then skips a run of
            // non-slash characters, newlines included, up to three whitespace-led figures, each
            // ending in k. The skip is greedy, so when one slash-free stretch holds several such
            // triples, the last one is captured. Group 2 must follow whitespace, so it is always a
            // whole number.
            System.Text.RegularExpressions.MatchCollection results = System.Text.RegularExpressions.Regex.Matches(reply, @"/dev/(flash\d)(?:[^/])+\s+(\d+)k\s+(\d+)k\s+(\d+)k");
            foreach (System.Text.RegularExpressions.Match result in results) 
            {
                // Size is the first figure plus the larger of the other two. For example, 8192k
                // 8192k 0k gives 8192 + 8192 = 16384, which counts, while 8192k 4096k 2048k gives
                // 12288, which does not. A figure too long for an int makes int.Parse throw
                // OverflowException.
                int size = int.Parse(result.Groups[2].Value);
                if (int.Parse(result.Groups[3].Value) > int.Parse(result.Groups[4].Value))
                {size += int.Parse(result.Groups[3].Value);}
                else
                {size += int.Parse(result.Groups[4].Value);}
                // Only an exact match with Size counts; a larger or smaller device adds nothing.
                if (size == this.Size) {retVal++;}
            }
            // Zero when the reply has no matching flash line, or when no line sums to Size.
            return retVal;
        }
        
        /// <summary>
        /// In kilobytes, the same unit as the k figures in the reply.
        /// </summary>
        public int Size { get { return 16384; }}
    }

    /// <summary>
    /// RAM option sized at 32768 kilobytes, detected from a memory table in the query reply.
    /// </summary>
    public class RamSimm32 : Quabedor.Fingerprint.Core.Configuration.Option.OptionBase, global::Quabedor.Fingerprint.Core.Configuration.Option.IMemory
    {
        public override string Name
        {
            get {
                return "RAM SIMM module 32 Mbyte";
            }
        }
        public override string Contribution
        {
            get {
                return "RSIMM32";
            }
        }
        public override Type GetOptionHolderType()
        {
            return typeof(global::Quabedor.Fingerprint.Core.Configuration.Option.RamSimmHolder);
        }
        public override int EvaluateQueryReply(string reply)
        {
            int retVal = 0;

            // With Singleline, .* crosses newlines and is greedy. The first match therefore runs
            // from the first Loc Start to the last whitespace-led figure followed by whitespace
            // and Ram in the whole reply. No later match can exist, so the loop runs at most once
            // and the result is 0 or 1.
            System.Text.RegularExpressions.MatchCollection results = System.Text.RegularExpressions.Regex.Matches(reply, @"Loc Start.*\s+(\d+)\s+Ram", System.Text.RegularExpressions.RegexOptions.Singleline);
            foreach (System.Text.RegularExpressions.Match result in results)
            {
                // The captured figure is the one right before the last Ram. A reply ending in
                // 32768 Ram gives 1, while one ending in 16384 Ram gives 0 even if 32768 appears
                // earlier.
                int size = int.Parse(result.Groups[1].Value);
                if (size == this.Size) { retVal++; }
            }
            return retVal;
        }
        
        /// <summary>
        /// Kilobytes, compared against the figure before Ram.
        /// </summary>
        public int Size { get { return 32768; }}
    }

    /// <summary>
    /// Option set for the PF2i model: the FP8760 set plus a NIC board holder, the flash and RAM
    /// modules, and a fixed pattern of parameter flags.
    /// </summary>
    public class PF2iOptionSet : Quabedor.Fensanor.FP8760.Configuration.Option.PF2iOptionSet
    {
        public PF2iOptionSet()
        {
            // Base constructors run first, so this holder is added after the holders the FP8760
            // set has already placed.
            this.OptionHolders.Add(new global::Quabedor.Fingerprint.Core.Configuration.Option.NicBoardHolder());
        }
        public override global::Quabedor.Fingerprint.Core.Configuration.Option.IOption[] GetSupportedOptions()
        {
            // Starts from the base's supported options and appends this model's modules after
            // them, so base options keep their order ahead of the new ones.
            global::Quabedor.Fingerprint.Core.Configuration.Option.OptionsList list = new global::Quabedor.Fingerprint.Core.Configuration.Option.OptionsList(base.GetSupportedOptions());
            list.Add(new FlashSimm16());
            list.Add(new RamSimm32());
            return list.ToArray() as global::Quabedor.Fingerprint.Core.Configuration.Option.IOption[];
        }
        /// <summary>
        /// base.ManageParameters runs first so that the Active flags set here win. Moving these
        /// assignments before the base call would let the base overwrite them.
        /// </summary>
        public override void ManageParameters(global::Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol parameters)
        {
            try
            {
                base.ManageParameters(parameters);
                parameters.Languages.Active = true;
                parameters.DTOnly.Active = true;
                parameters.CPUBoardRev.Active = true;
                // Both network type settings follow the WLAN flag, so they are inactive on units
                // without WLAN.
                parameters.NetworkType.Active = base.IsWlanActive;
                parameters.LastNetworkType.Active = base.IsWlanActive;
                parameters.Ipv6Address.Active = true;
                parameters.Ipv6NameServer.Active = true;
                parameters.Ipv6Selection.Active = true;
                bool active = false;
                // Read once and applied to every wireless setting below, so they all switch
                // together.
                active = this.IsWlanActive;
                parameters.Channel.Active = active;
                parameters.AdHoc.Active = active;
                parameters.Wpa2Enable.Active = active;
                // RegionUnlockCode stays inactive even when WLAN is on, while Region2 below
                // follows the WLAN flag.
                parameters.RegionUnlockCode.Active = false;
                parameters.WepOnOff.Active = active;
                parameters.PACAction.Active = active;
                parameters.PACPath.Active = active;
                parameters.PACPassword.Active = active;
                parameters.PACName.Active = active;
                parameters.PACValidation.Active = active;
                parameters.Region2.Active = active;
            }
            catch (Exception ex)
            {
                // Any failure, whether from the base call or a null parameter entry, is rethrown
                // as ApplicationException. Its message holds the original exception's full text,
                // but the original is not attached as InnerException, so callers catching a
                // specific exception type will not see it.
                throw new ApplicationException(string.Format("Error\n{0}", ex.ToString()));
            }
        }
    }
    /// <summary>
    /// Same construction, option list and parameter flags as the PF2i set, built on the FP8760 PF4i
    /// set.
    /// </summary>
    public class PF4iOptionSet : Quabedor.Fensanor.FP8760.Configuration.Option.PF4iOptionSet
    {
        public PF4iOptionSet()
        {
            this.OptionHolders.Add(new global::Quabedor.Fingerprint.Core.Configuration.Option.NicBoardHolder());
        }
        public override global::Quabedor.Fingerprint.Core.Configuration.Option.IOption[] GetSupportedOptions()
        {
            global::Quabedor.Fingerprint.Core.Configuration.Option.OptionsList list = new global::Quabedor.Fingerprint.Core.Configuration.Option.OptionsList(base.GetSupportedOptions());
            list.Add(new FlashSimm16());
            list.Add(new RamSimm32());
            return list.ToArray() as global::Quabedor.Fingerprint.Core.Configuration.Option.IOption[];
        }
        public override void ManageParameters(global::Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol parameters)
        {
            try
            {
                // The base call stays first here for the same reason as in the PF2i set, so the
                // flags below override it.
                base.ManageParameters(parameters);
                parameters.Languages.Active = true;
                parameters.DTOnly.Active = true;
                parameters.CPUBoardRev.Active = true;
                parameters.NetworkType.Active = base.IsWlanActive;
                parameters.LastNetworkType.Active = base.IsWlanActive;
                parameters.Ipv6Address.Active = true;
                parameters.Ipv6NameServer.Active = true;
                parameters.Ipv6Selection.Active = true;
                bool active = false;
                active = this.IsWlanActive;
                parameters.Channel.Active = active;
                parameters.AdHoc.Active = active;
                parameters.Wpa2Enable.Active = active;
                parameters.RegionUnlockCode.Active = false;
                parameters.WepOnOff.Active = active;
                parameters.PACAction.Active = active;
                parameters.PACPath.Active = active;
                parameters.PACPassword.Active = active;
                parameters.PACName.Active = active;
                parameters.PACValidation.Active = active;
                parameters.Region2.Active = active;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(string.Format("Error\n{0}", ex.ToString()));
            }
        }
    }
    /// <summary>
    /// Like the PF2i set, but it also offers the PM4i printhead.
    /// </summary>
    public class PM4iOptionSet : Quabedor.Fensanor.FP8760.Configuration.Option.PM4iOptionSet
    {
        public PM4iOptionSet()
        {
            this.OptionHolders.Add(new global::Quabedor.Fingerprint.Core.Configuration.Option.NicBoardHolder());
        }
        public override global::Quabedor.Fingerprint.Core.Configuration.Option.IOption[] GetSupportedOptions()
        {
            global::Quabedor.Fingerprint.Core.Configuration.Option.OptionsList list = new global::Quabedor.Fingerprint.Core.Configuration.Option.OptionsList(base.GetSupportedOptions());
            // The printhead goes in before the memory modules, so it directly follows the base
            // options in the returned array.
            list.Add(new PrintheadPM4i400());
            list.Add(new FlashSimm16());
            list.Add(new RamSimm32());
            return list.ToArray() as global::Quabedor.Fingerprint.Core.Configuration.Option.IOption[];
        }
        public override void ManageParameters(global::Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol parameters)
        {
            try
            {
                // Base first, then the same flag overrides as the other sets.
                base.ManageParameters(parameters);
                parameters.Languages.Active = true;
                parameters.DTOnly.Active = true;
                parameters.CPUBoardRev.Active = true;
                parameters.NetworkType.Active = base.IsWlanActive;
                parameters.LastNetworkType.Active = base.IsWlanActive;
                parameters.Ipv6Address.Active = true;
                parameters.Ipv6NameServer.Active = true;
                parameters.Ipv6Selection.Active = true;
                bool active = false;
                active = this.IsWlanActive;
                parameters.Channel.Active = active;
                parameters.AdHoc.Active = active;
                parameters.Wpa2Enable.Active = active;
                parameters.RegionUnlockCode.Active =false;
                parameters.WepOnOff.Active = active;
                parameters.PACAction.Active = active;
                parameters.PACPath.Active = active;
                parameters.PACPassword.Active = active;
                parameters.PACName.Active = active;
                parameters.PACValidation.Active = active;
                parameters.Region2.Active = active;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(string.Format("Error\n{0}", ex.ToString()));
            }
        }
    }
    /// <summary>
    /// 400 dpi printhead 1792 dots wide, offered only by the PX4i set. It shares Name and
    /// Contribution with the PM4i head and differs in width and top speed.
    /// </summary>
    public class PrintheadPX4i400 : Quabedor.Fingerprint.Core.Configuration.Option.OptionBase, global::Quabedor.Fingerprint.Core.Configuration.Option.IPrinthead
    {
        public override string Name
        {
            get
            {
                return "Printhead 400 dpi";
            }
        }
        public override string Contribution
        {
            get
            {
                return "PH400DPI";
            }
        }
        public override Type GetOptionHolderType()
        {
            return typeof(global::Quabedor.Fingerprint.Core.Configuration.Option.PrintheadHolder);
        }
        public override int EvaluateQueryReply(string reply)
        {
            int retVal = 0;
            // Singleline plus greedy .+ means the last printhead: entry after the first model: is
            // taken. The two figures must be separated by exactly one whitespace character, and
            // only the dots figure decides the result.
            System.Text.RegularExpressions.Match result = System.Text.RegularExpressions.Regex.Match(reply, @"model:(?<model>\w+).+printhead:(?<res>\d+)\s(?<dots>\d+)", System.Text.RegularExpressions.RegexOptions.Singleline);
            // A reply without a match gives 0 without parsing. For example, printhead:400 1792
            // gives 1 here and 0 for the PM4i head.
            if (result.Success && (int.Parse(result.Groups["dots"].Value) == this.WidthDots))
            {
                retVal = 1;
            }
            return retVal;
        }
        
        public int WidthDots { get { return 1792; } }
        public double ResolutionDotsPerInch { get { return 406.4; } }
        /// <summary>
        /// 406.4 dots per inch is 16 dots per millimetre, so 1792 dots give 112 mm.
        /// </summary>
        public double WidthMillimeter { get { return (double)this.WidthDots / this.ResolutionDotsPerInch * 25.4; } }
        public int PrintSpeedMin { get { return 50; } }
        /// <summary>
        /// 300 here against 200 on the PM4i head; the minimum and default are the same on both.
        /// </summary>
        public int PrintSpeedMax { get { return 300; } }
        public int PrintSpeedDefault { get { return 100; } }
        public int XstartDefault { get { return 48; } }
        public int LengthDefault { get { return 2400; } }
    }
    /// <summary>
    /// Same detection as the PX4i head but 1664 dots wide. Both share one Contribution code, so in
    /// a reply only WidthDots tells them apart.
    /// </summary>
    public class PrintheadPM4i400 : Quabedor.Fingerprint.Core.Configuration.Option.OptionBase, global::Quabedor.Fingerprint.Core.Configuration.Option.IPrinthead
    {
        public override string Name
        {
            get
            {
                return "Printhead 400 dpi";
            }
        }
        public override string Contribution
        {
            get
            {
                return "PH400DPI";
            }
        }
        public override Type GetOptionHolderType()
        {
            return typeof(global::Quabedor.Fingerprint.Core.Configuration.Option.PrintheadHolder);
        }
        public override int EvaluateQueryReply(string reply)
        {
            int retVal = 0;
            System.Text.RegularExpressions.Match result = System.Text.RegularExpressions.Regex.Match(reply, @"model:(?<model>\w+).+printhead:(?<res>\d+)\s(?<dots>\d+)", System.Text.RegularExpressions.RegexOptions.Singleline);
            if (result.Success && (int.Parse(result.Groups["dots"].Value) == this.WidthDots))
            {
                retVal = 1;
            }
            return retVal;
        }
        
        public int WidthDots { get { return 1664; } }
        public double ResolutionDotsPerInch { get { return 406.4; } }
        /// <summary>
        /// 1664 dots at 16 dots per millimetre give 104 mm.
        /// </summary>
        public double WidthMillimeter { get { return (double)this.WidthDots / this.ResolutionDotsPerInch * 25.4; } }
        public int PrintSpeedMin { get { return 50; } }
        public int PrintSpeedMax { get { return 200; } }
        public int PrintSpeedDefault { get { return 100; } }
        public int XstartDefault { get { return 48; } }
        public int LengthDefault { get { return 2400; } }
    }
    /// <summary>
    /// Like the PM4i set, but it adds the PX4i printhead ahead of the memory modules.
    /// </summary>
    public class PX4iOptionSet : Quabedor.Fensanor.FP8760.Configuration.Option.PX4iOptionSet
    {
        public PX4iOptionSet()
        {
            this.OptionHolders.Add(new global::Quabedor.Fingerprint.Core.Configuration.Option.NicBoardHolder());
        }
        public override global::Quabedor.Fingerprint.Core.Configuration.Option.IOption[] GetSupportedOptions()
        {
            global::Quabedor.Fingerprint.Core.Configuration.Option.OptionsList list = new global::Quabedor.Fingerprint.Core.Configuration.Option.OptionsList(base.GetSupportedOptions());
            list.Add(new PrintheadPX4i400());
            list.Add(new FlashSimm16());
            list.Add(new RamSimm32());
            return list.ToArray() as global::Quabedor.Fingerprint.Core.Configuration.Option.IOption[];
        }
        public override void ManageParameters(global::Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol parameters)
        {
            try
            {
                base.ManageParameters(parameters);
                parameters.Languages.Active = true;
                parameters.DTOnly.Active = true;
                parameters.CPUBoardRev.Active = true;
                parameters.NetworkType.Active = base.IsWlanActive;
                parameters.LastNetworkType.Active = base.IsWlanActive;
                parameters.Ipv6Address.Active = true;
                parameters.Ipv6NameServer.Active = true;
                parameters.Ipv6Selection.Active = true;
                bool active = false;
                active = this.IsWlanActive;
                parameters.Channel.Active = active;
                parameters.AdHoc.Active = active;
                parameters.Wpa2Enable.Active = active;
                parameters.RegionUnlockCode.Active = false;
                parameters.WepOnOff.Active = active;
                parameters.PACAction.Active = active;
                parameters.PACPath.Active = active;
                parameters.PACPassword.Active = active;
                parameters.PACName.Active = active;
                parameters.PACValidation.Active = active;
                parameters.Region2.Active = active;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(string.Format("Error\n{0}", ex.ToString()));
            }
        }
    }
    /// <summary>
    /// Adds no printhead; only the memory modules and the NIC holder go on top of the FP8760 PX6i
    /// set.
    /// </summary>
    public class PX6iOptionSet : Quabedor.Fensanor.FP8760.Configuration.Option.PX6iOptionSet
    {
        public PX6iOptionSet()
        {
            this.OptionHolders.Add(new global::Quabedor.Fingerprint.Core.Configuration.Option.NicBoardHolder());
        }
        public override global::Quabedor.Fingerprint.Core.Configuration.Option.IOption[] GetSupportedOptions()
        {
            global::Quabedor.Fingerprint.Core.Configuration.Option.OptionsList list = new global::Quabedor.Fingerprint.Core.Configuration.Option.OptionsList(base.GetSupportedOptions());
            list.Add(new FlashSimm16());
            list.Add(new RamSimm32());
            return list.ToArray() as global::Quabedor.Fingerprint.Core.Configuration.Option.IOption[];
        }
        public override void ManageParameters(global::Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol parameters)
        {
            try
            {
                // Base first, then the same flag overrides as the other sets.
                base.ManageParameters(parameters);
                parameters.Languages.Active = true;
                parameters.DTOnly.Active = true;
                parameters.CPUBoardRev.Active = true;
                parameters.NetworkType.Active = base.IsWlanActive;
                parameters.LastNetworkType.Active = base.IsWlanActive;
                parameters.Ipv6Address.Active = true;
                parameters.Ipv6NameServer.Active = true;
                parameters.Ipv6Selection.Active = true;
                bool active = false;
                active = this.IsWlanActive;
                parameters.Channel.Active = active;
                parameters.AdHoc.Active = active;
                parameters.Wpa2Enable.Active = active;
                parameters.RegionUnlockCode.Active = false;
                parameters.WepOnOff.Active = active;
                parameters.PACAction.Active = active;
                parameters.PACPath.Active = active;
                parameters.PACPassword.Active = active;
                parameters.PACName.Active = active;
                parameters.PACValidation.Active = active;
                parameters.Region2.Active = active;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(string.Format("Error\n{0}", ex.ToString()));
            }
        }
    }
}
