/*
 * Models the fixed RAM module held by RamSimmHolder: it is hidden from browsing, reports Size 128
 * through IMemory and detects itself with the same ESC {MY?} query that FlashNand64 sends.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.ESCP.Core.Configuration.Option;

namespace Quabedor.AlnoVik.ESCP1230.Configuration.Option
{
    /// <summary>
    /// Memory simm 128 MByte.
    /// </summary>
    public class RamSimm128 : OptionBase, IMemory
    {
        public override string Name
        {
            get { return "RAM SIMM module 16 Mbyte"; }
        }
    
        public override string Contribution
        {
            get { return "RSIMM16"; }
        }
    
        public override Type GetOptionHolderType()
        {
            return typeof(RamSimmHolder);
        }				

        public override string QueryExp
        {
            get { return "\x1b{MY?}"; }
        }

        public override int EvaluateQueryReply(string reply)
        {
            int installed = 0;
            // Greedy .+ makes the match take the last RS: followed by digits after {MY!FS:; e.g.
            // {MY!FS:512;RS:128; yields ram 128 and a result of 1, while any other number yields
            // 0.
            Regex regex = new Regex("{MY!FS:.+RS:(?<ram>\\d+)");

            Match m = regex.Match(reply);

            if (m.Success && 128 == int.Parse(m.Groups["ram"].Value))
                	installed = installed + 1;
            

            return installed;
        }

        public override bool Browsable
        {
            get { return false; }
        }
    
        #region IMemory Members
    
        public int Size
        {			
            get { return 128; }
        }
    
        #endregion
    }
}
