/*
 * Describes a 1248-dot, 300 dpi printhead option for the printhead holder. EvaluateQueryReply
 * returns 1 only when a printer reply names a PF4i model and reports a width of 1248 dots,
 * otherwise 0.
 */
namespace Quabedor.Fensanor.FP860.Configuration.Option
{
    /// <summary>
    /// Printhead 300dpi, 1248dots.
    /// </summary>
    public class PrintheadPF4i300 : Quabedor.Fingerprint.Core.Configuration.Option.OptionBase, Quabedor.Fingerprint.Core.Configuration.Option.IPrinthead
    {
        public override string Name
        {
            get
            {
                return "Printhead 300 dpi";
            }
        }
        public override string Contribution
        {
            get
            {
                return "PH300DPI";
            }
        }

        public override System.Type GetOptionHolderType()
        {
            return typeof(Quabedor.Fingerprint.Core.Configuration.Option.PrintheadHolder);
        }
        
        public override int EvaluateQueryReply(string reply)
        {
            int result = 0;

            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(reply,"model:(?<model>\\w+).+printhead:(?<res>\\d+)\\s(?<dots>\\d+)",System.Text.RegularExpressions.RegexOptions.Singleline);

            // The PF4i substring test alone also fits 832-dot heads, so the dots comparison is
            // what selects this head; a dots value too long for int throws OverflowException.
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
            get { return 1248; }
        }

        public double ResolutionDotsPerInch
        {
            get { return 300; }
        }
        
        public double WidthMillimeter
        {
            // Example: 1248 / 300 * 25.4 = 105.664 mm.
            get { return (WidthDots / ResolutionDotsPerInch) * 25.4; }
        }

        public virtual int PrintSpeedMin
        {
            get { return 100; }
        }

        public int PrintSpeedMax
        {
            // This head tops out at 150, below the 200 of the 203.2 dpi heads.
            get { return 150; }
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
            // Width computed as WidthDots - XstartDefault, as ManageParameters does, gives 1248 -
            // 36 = 1212 dots.
            get { return 36; }
        }
        /// <summary>
        /// Printlength default.
        /// </summary>
        public int LengthDefault
        {
            get { return 1800; }
        }

        #endregion
    }
}
