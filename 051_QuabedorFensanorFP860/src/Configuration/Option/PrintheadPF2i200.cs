/*
 * Describes a 448-dot, 203.2 dpi printhead option for the printhead holder. EvaluateQueryReply
 * returns 1 only when a printer reply names a PF2i model and reports a width of 448 dots,
 * otherwise 0.
 */
namespace Quabedor.Fensanor.FP860.Configuration.Option
{
    /// <summary>
    /// Printhead 200dpi, 448dots.
    /// </summary>
    public class PrintheadPF2i200 : Quabedor.Fingerprint.Core.Configuration.Option.OptionBase, Quabedor.Fingerprint.Core.Configuration.Option.IPrinthead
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

            // Singleline lets .+ cross line breaks, so model and printhead may be on different
            // lines; the model must follow "model:" with no space, and the resolution group is
            // captured but not checked.
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(reply,"model:(?<model>\\w+).+printhead:(?<res>\\d+)\\s(?<dots>\\d+)",System.Text.RegularExpressions.RegexOptions.Singleline);

            // The model test is a case-sensitive substring search, so any model containing PF2i
            // passes; a dots value too long for int makes int.Parse throw OverflowException.
            if (m.Success && 
                m.Groups["model"].Value.IndexOf("PF2i") > -1 &&
                int.Parse(m.Groups["dots"].Value) == this.WidthDots)
            {
                result = 1;
            }

            return result;
        }
        
        #region IPrinthead Members

        public int WidthDots
        {
            get { return 448; }
        }

        public double ResolutionDotsPerInch
        {
            get { return 203.2; }
        }
        
        public double WidthMillimeter
        {
            // The int divided by a double gives a double: 448 / 203.2 * 25.4 = 56 mm.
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
