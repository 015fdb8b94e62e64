using System;
using System.Text.RegularExpressions;
using Quabedor.ESCP.Core.Configuration.Option;

namespace Quabedor.CarnivalX.ESCP1121.Configuration.Option
{
    /// <summary>
    /// Represents a EasyLan Wireless interface connected via one of the DIN8 connectors to a printer.
    /// </summary>
    public class WirelessNetworkInterface : OptionBase
    {
        public WirelessNetworkInterface()
        {											
        }
    
        public override string Name
        {
            get { return "EasyLAN Wireless Interface"; }
        }
    
        public override string Contribution
        {
            get { return "WLAN"; }
        }

        /// <summary>
        /// Pairs this option with the NicBoardHolder slot that PB50OptionSet creates.
        /// </summary>
        public override Type GetOptionHolderType()
        {
            return typeof(NicBoardHolder);
        }				

        public override string QueryExp
        {
            get { return "\x1b{QST:NW}"; }
        }

        /// <summary>
        /// Returns 1 only when an N: field holds at least one letter or digit before ';'. An empty
        /// value or a missing field gives 0.
        /// </summary>
        public override int EvaluateQueryReply(string reply)
        {
            Match m = Regex.Match(reply, @"{QST:NW:.*N:[0-9A-Za-z]+;");
            if (m.Success)	
                return 1;
            else
                return 0;
        }	
    }
}
