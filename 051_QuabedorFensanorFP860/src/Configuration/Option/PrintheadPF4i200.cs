/*
 * Describes an 832-dot, 203.2 dpi printhead option for the printhead holder. EvaluateQueryReply
 * returns 1 only when a printer reply names a PF4i model and reports a width of 832 dots,
 * otherwise 0.
 */
namespace Quabedor.Fensanor.FP860.Configuration.Option
{
    /// <summary>
    /// Printhead 200dpi, 832dots.
    /// </summary>
    public class PrintheadPF4i200 : Quabedor.Fingerprint.Core.Configuration.Option.OptionBase, Quabedor.Fingerprint.Core.Configuration.Option.IPrinthead
    {
        public override string Name
        {
            get
            {
                return "Printhead 203 dpi";
            }
        }
        public override string Contribution
        {
            get
            {
                return "PH200DPI";
            }
        }

        public override System.Type GetOptionHolderType()
        {
            return typeof(Quabedor.Fingerprint.Core.Configuration.Option.PrintheadHolder);
        }
        
        public override int EvaluateQueryReply(string reply)
        {
            int result = 0;

            // Singleline lets .+ cross line breaks between the model and printhead entries; the
            // resolution group is captured but never checked.
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(reply,"model:(?<model>\\w+).+printhead:(?<res>\\d+)\\s(?<dots>\\d+)",System.Text.RegularExpressions.RegexOptions.Singleline);

            // PrintheadPF4i300 uses the same PF4i model test, so only the dots value, 832 here
            // against 1248 there, tells the two heads apart; a dots value too long for int throws
            // OverflowException.
            if (m.Success && 
                m.Groups["model"].Value.IndexOf("PF4i") > -1 &&
                int.Parse(m.Groups["dots"].Value) == this.WidthDots)
            {
                result = 1;
            }

            return result;
        }
        
        #region IPrinthead Members

        public int WidthDots
        {
            get { return 832; }
        }

        public double ResolutionDotsPerInch
        {
            get { return 203.2; }
        }
        
        public double WidthMillimeter
        {
            // Example: 832 / 203.2 * 25.4 = 104 mm, computed in double arithmetic.
            get { return (WidthDots / ResolutionDotsPerInch) * 25.4; }
        }

        public virtual int PrintSpeedMin
        {
            get { return 100; }
        }

        public int PrintSpeedMax
        {
            get { return 200; }
        }
        /// <summary>
        /// Default printspeed.
        /// </summary>
        public int PrintSpeedDefault
        {
            get { return 100; }
        }
        /// <summary>
        /// Xstart default
        /// </summary>
        public int XstartDefault
        {
            get { return 24; }
        }
        /// <summary>
        /// Printlength default.
        /// </summary>
        public int LengthDefault
        {
            get { return 1200; }
        }

        #endregion
    }
}
