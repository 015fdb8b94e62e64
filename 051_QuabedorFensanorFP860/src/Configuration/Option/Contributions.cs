/*
 * Describes printer hardware options, one class per option, each with a display name, a
 * comma-separated contribution string, the holder type it fits and a count of how many units a
 * device reply reports. Counting uses case-sensitive regular-expression searches over the reply
 * text. Interface, network and clock options count literal text hits, while the memory options
 * parse size figures and count only entries equal to their own Size, in the reply's k units.
 */
namespace Quabedor.Fensanor.FP860.Configuration.Option
{
    using System;
    using System.Text.RegularExpressions;
    using Quabedor.Fingerprint.Core.Configuration.Option;

    public class DualSerialInterface : OptionBase
    {
        public override string Name => @"Dual Serial Interface Board";
        public override string Contribution => "UART,UART";
        public override Type GetOptionHolderType() => typeof(InterfaceBoardHolder);
        /// <summary>
        /// Every occurrence counts, so a reply mentioning Duart twice yields 2 and one with no
        /// mention yields 0.
        /// </summary>
        public override int EvaluateQueryReply(string reply) => Regex.Matches(reply, @"Duart").Count;
    }

    public class IndustrialInterface : OptionBase
    {
        public override string Name => @"Industrial Interface Board";
        public override string Contribution => "INDIF,UART";
        public override Type GetOptionHolderType() => typeof(InterfaceBoardHolder);
        public override int EvaluateQueryReply(string reply) => Regex.Matches(reply, @"Industrial").Count;
    }

    public class ParallellInterface : OptionBase
    {
        public override string Name => @"IEEE 1284 Interface Board";
        public override string Contribution => "1284";
        public override Type GetOptionHolderType() => typeof(InterfaceBoardHolder);
        public override int EvaluateQueryReply(string reply) => Regex.Matches(reply, @"IEEE1284").Count;
    }

    public class WiredNetworkInterface : OptionBase
    {
        public override string Name => @"EasyLAN Ethernet Interface";
        public override string Contribution => "LAN";
        public override Type GetOptionHolderType() => typeof(NicBoardHolder);
        /// <summary>
        /// The pattern includes the space, so the interface name must follow IFNAME after exactly
        /// one space.
        /// </summary>
        public override int EvaluateQueryReply(string reply) => Regex.Matches(reply, "IFNAME sis0").Count;
    }

    public class WirelessNetworkInterface : OptionBase
    {
        public override string Name => @"EasyLAN Wireless Interface";
        public override string Contribution => "WLAN";
        public override Type GetOptionHolderType() => typeof(NicBoardHolder);
        /// <summary>
        /// Either literal being present gives 1, so this never reports more than one unit however
        /// many hits occur.
        /// </summary>
        public override int EvaluateQueryReply(string reply) => Regex.Matches(reply, @"0xAE").Count > 0 || Regex.Matches(reply, @"IFNAME wi0").Count > 0 ? 1 : 0;
    }

    public class FlashSimm4 : OptionBase, IMemory
    {
        public override string Name => @"FLASH SIMM module 4 Mbyte";
        public override string Contribution => "FSIMM4";
        public override Type GetOptionHolderType() => typeof(FlashSimmHolder);

        public override int EvaluateQueryReply(string reply)
        {
            int count = 0;
            // Group 1 is the flash device name and groups 2 and 3 are the first two k figures; the
            // third figure must be present but is not captured.
            MatchCollection matches = Regex.Matches(reply, @"/dev/(flash\d)(?:[^/])+\s+(\d+)k\s+(\d+)k\s+\d+k");

            foreach(Match m in matches)
            {
                // Only the first two figures are summed: for 1024k 3072k 4096k the sum 4096 equals
                // Size and counts. Digit strings too long for int make int.Parse throw
                // OverflowException.
                int size = int.Parse(m.Groups[2].Value) + int.Parse(m.Groups[3].Value);

                if (size == Size)
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Compared against the summed k figures, so the target is 4096.
        /// </summary>
        public int Size => 4 * 1024;
    }

    public class FlashSimm8 : OptionBase, IMemory
    {
        public override string Name => @"FLASH SIMM module 8 Mbyte";
        public override string Contribution => "FSIMM8";
        public override Type GetOptionHolderType() => typeof(FlashSimmHolder);

        public override int EvaluateQueryReply(string reply)
        {
            int count = 0;
            MatchCollection matches = Regex.Matches(reply, @"/dev/(flash\d)(?:[^/])+\s+(\d+)k\s+(\d+)k\s+\d+k");

            foreach(Match m in matches)
            {
                // Same rule as the 4 Mbyte module but with a target of 8192, for example 2048k
                // plus 6144k.
                int size = int.Parse(m.Groups[2].Value) + int.Parse(m.Groups[3].Value);

                if (size == Size)
                {
                    count++;
                }
            }

            return count;
        }

        public int Size => 8 * 1024;
    }

    public class RamSimm16 : OptionBase, IMemory
    {
        public override string Name => @"RAM SIMM module 16 Mbyte";
        public override string Contribution => "RSIMM16";
        public override Type GetOptionHolderType() => typeof(RamSimmHolder);

        public override int EvaluateQueryReply(string reply)
        {
            int count = 0;
            // Singleline lets the greedy .* cross newlines, so each match runs from a Loc Start to
            // the last number followed by Ram after it; matches cannot overlap, so each further
            // count needs another Loc Start later in the reply.
            MatchCollection matches = Regex.Matches(reply, @"Loc Start.*\s+(\d+)\s+Ram", RegexOptions.Singleline);
            foreach(Match m in matches)
            {
                // A captured 16384 equals Size and counts, while 8192 does not.
                int size = int.Parse(m.Groups[1].Value);

                if (size == Size)
                {
                    count++;
                }
            }

            return count;
        }

        public int Size => 16 * 1024;
    }

    public class RamSimm8 : OptionBase, IMemory
    {
        public override string Name => @"RAM SIMM module 8 Mbyte";
        public override string Contribution => "RSIMM8";
        public override Type GetOptionHolderType() => typeof(RamSimmHolder);

        public override int EvaluateQueryReply(string reply)
        {
            int count = 0;
            MatchCollection matches = Regex.Matches(reply, @"Loc Start.*\s+(\d+)\s+Ram", RegexOptions.Singleline);
            foreach(Match m in matches)
            {
                // Counts only when the figure is 8192, so a 16384 entry is left to the 16 Mbyte
                // class.
                int size = int.Parse(m.Groups[1].Value);

                if (size == Size)
                {
                    count++;
                }
            }

            return count;
        }

        public int Size => 8 * 1024;
    }

    public class RealTimeClock : OptionBase
    {
        public override string Name => @"Real time clock";
        public override string Contribution => "RTC";
        public override Type GetOptionHolderType() => typeof(RtcHolder);
        /// <summary>
        /// Any occurrence of the substring RTC counts, including one inside a longer word.
        /// </summary>
        public override int EvaluateQueryReply(string reply) => Regex.Matches(reply, "RTC").Count;
    }

    public class RfidModule : OptionBase
    {
        public override string Name => @"RFID Module";
        public override string Contribution => "RFID,UART";
        public override Type GetOptionHolderType() => typeof(InterfaceBoardHolder);
        /// <summary>
        /// Both conditions must hold: the reply names one of the three models and also contains
        /// RFIDUART. The result is then 1, otherwise 0, and never more than 1.
        /// </summary>
        public override int EvaluateQueryReply(string reply)
            => Regex.IsMatch(reply, @"model:(?:PM4i|PX4i|PX6i)") ? Regex.IsMatch(reply, @"RFIDUART") ? 1 : 0 : 0;
    }
}
