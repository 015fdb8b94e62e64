using Quabedor.Gallarex.DaldeBex710.Option;
using Quabedor.PrireVex.Core.Configuration.Option;

namespace Quabedor.Gallarex.DaldeBex711.Option
{
	/// -------------------------------------------------------------------------
	/// <summary>
    /// PF8dOptionSet keeps the printhead options of the DaldeBex710 PF8dOptionSet
    /// and extends the list of supported options with USBInterface and 
    /// WiredNetworkInterface.
    /// </summary>
	/// -------------------------------------------------------------------------
	public class PF8dOptionSet : Quabedor.Gallarex.DaldeBex710.Option.PF8dOptionSet
    {
		/// ---------------------------------------------------------------------
		/// <summary>
        /// GetSupportedOptions returns the supported options.
        /// </summary>
		/// ---------------------------------------------------------------------
		public override IOption[] GetSupportedOptions()
		{
            OptionsList supportedOptions = new OptionsList();

            // Only the printhead options from the DaldeBex710 set are kept; every other inherited
            // option is dropped.
            foreach (IOption option in base.GetSupportedOptions())
            {
                // The cast assumes every inherited option derives from OptionBase and throws
                // otherwise.
                OptionBase opt = (OptionBase)option;

                if (opt is IPrinthead)
                {
                    supportedOptions.Add(opt);
                }
            }

            // The two interfaces are added after the printheads, so printheads always come first
            // in the returned array.
            supportedOptions.Add(new USBInterface());
            supportedOptions.Add(new WiredNetworkInterface());

            return (IOption[])supportedOptions.ToArray();
        }
    }
}
