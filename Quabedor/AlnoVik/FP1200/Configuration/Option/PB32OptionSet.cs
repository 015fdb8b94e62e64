using Quabedor.AlnoVik.FP1240.Configuration.Option;

namespace Quabedor.AlnoVik.FP1200.Configuration.Option
{
    /// <summary>
    /// A set of configurable properties for the FP-DPFP-PB32 device.
    /// </summary>
    public class PB32OptionSet : PB31OptionSet
    {
		/// <summary>
		/// Adds nothing beyond the inherited PB31 settings; all options come from PB31OptionSet.
		/// </summary>
		public PB32OptionSet()
		{
		}
    }
}
