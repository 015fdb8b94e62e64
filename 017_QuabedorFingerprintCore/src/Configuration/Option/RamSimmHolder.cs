/*
 * Slot type for RAM modules; GetRamSize sums the options installed here.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Option
{
	public class RamSimmHolder : HolderBase
	{
		public RamSimmHolder()
		{
		}
	}
}
