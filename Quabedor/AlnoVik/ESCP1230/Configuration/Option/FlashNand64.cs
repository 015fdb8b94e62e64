/*
 * Models the fixed 64 MB NAND flash module: it fits a FlashSimmHolder, is hidden from browsing,
 * reports Size 64 through IMemory and detects itself from the reply to the ESC {MY?} query.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.ESCP.Core.Configuration.Option;
namespace Quabedor.AlnoVik.ESCP1230.Configuration.Option
{
    /// <summary>
    /// Memory simm 64 MByte Nand Flash.
    /// </summary>
    public class FlashNand64 : OptionBase, IMemory
    {									
        public override string Name
        {
            get { return "FLASH NAND module 64 Mbyte"; }
        }
    
        public override string Contribution
        {
            get { return "FNAND64"; }
        }
    
        public override Type GetOptionHolderType()
        {
            return typeof(FlashSimmHolder);
        }						
        public override string QueryExp
        {
            get { return "\x1b{MY?}"; }
        }

        public override int EvaluateQueryReply(string reply)
        {
            int installed = 0;
            Regex regex = new Regex("{MY!FS:(?<flash>\\d+)");

            Match m = regex.Match(reply);
            // Installed (1) only when {MY!FS: is followed by digits parsing to 512, e.g.
            // {MY!FS:512 gives 1, {MY!FS:256 gives 0; a digit run too large for int makes
            // int.Parse throw OverflowException.
            if (m.Success && 512 == int.Parse(m.Groups["flash"].Value))
                	installed = 1;	

            return installed;
        }

        public override bool Browsable
        {
            get { return false; }
        }
    
        #region IMemory Members
    
        public int Size
        {
            get { return 64; }
        }

        #endregion
    }
}
