/*
 * Slot type for options that name InterfaceBoardHolder as their holder.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Option
{
	public class InterfaceBoardHolder : HolderBase
	{
		public InterfaceBoardHolder()
		{
		}
	}
}
