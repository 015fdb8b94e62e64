/*
 * Slot type whose installed option GetPrinthead returns.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Option
{
	public class PrintheadHolder : HolderBase
	{
		public PrintheadHolder()
		{
		}
	}
}
