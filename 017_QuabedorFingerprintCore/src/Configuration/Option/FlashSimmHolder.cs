/*
 * Slot type for flash modules; GetFlashSize sums the options installed here.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Option
{
	public class FlashSimmHolder : HolderBase
	{
		public FlashSimmHolder()
		{
		}
	}
}
