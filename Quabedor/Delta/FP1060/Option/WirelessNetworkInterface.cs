/*
 * Defines the wireless interface option, which belongs to the NicBoardHolder slot and scores a
 * device's query reply as 1 or 0.
 */
using System;
using System.Text.RegularExpressions;

using Quabedor.Fingerprint.Core.Configuration.Option;

namespace Quabedor.Delta.FP1060.Option
{
    public class WirelessNetworkInterface : OptionBase
    {
        public WirelessNetworkInterface()
        {
        }

        public override String Name
        {
            get { return "EasyLAN Wireless Interface"; }
        }

        public override String Contribution
        {
            get { return "WLAN"; }
        }

        public override Type GetOptionHolderType()
        {
            return typeof(NicBoardHolder);
        }

        public override Int32 EvaluateQueryReply(String reply)
        {
            // This is a literal match: a reply such as "x 0x57 y" scores 1, and one without "0x57"
            // scores 0; a null reply makes Regex.Matches throw.
            if ((Regex.Matches(reply, "0x57").Count >= 1))
                return 1;
            else
                return 0;
        }
    }
}
