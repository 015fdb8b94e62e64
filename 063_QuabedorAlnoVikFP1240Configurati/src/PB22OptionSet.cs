using Fingerprint;
using Fingerprint.Matching;
using Fingerprint.Imaging;
using Fingerprint.Configuration;
using Fingerprint.Configuration.Option;
using Fingerprint.SecuGen;
using Fingerprint.SecuGen.Configuration.Option;

namespace Quabedor.AlnoVik.FP1240.Configuration.Option
{
    /// <summary>
    /// Adds nothing to PB21OptionSet, so this model takes every option and default from it
    /// unchanged.
    /// </summary>
    public class PB22OptionSet : PB21OptionSet
    {
        /// <summary>
        /// Empty constructor; all option setup happens in the PB21OptionSet base constructor.
        /// </summary>
        public PB22OptionSet()
        {

        }
    }
}
