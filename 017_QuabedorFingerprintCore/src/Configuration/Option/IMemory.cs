/*
 * Declares a memory option that reports its size as an integer.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Option
{

	public interface IMemory
	{
		//
		//--==== Properties: ==--------------------------------------
		//

		int Size{get;}

	}
}
