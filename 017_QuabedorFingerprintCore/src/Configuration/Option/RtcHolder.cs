/*
 * Slot type for options that name RtcHolder as their holder.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Option
{
	public class RtcHolder : HolderBase
	{
		public RtcHolder()
		{
		}
	}
}
