/*
 * Slot type for options that name NicBoardHolder as their holder.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Option
{
	public class NicBoardHolder : HolderBase
	{
		public NicBoardHolder()
		{
		}
	}
}
