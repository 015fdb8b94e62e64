/*
 * Handler for server common name index 1, which reads and writes the "SCN1:" field of a "{QST:TC:"
 * block.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Summary description for ServerCommonName1ParameterHandler.
	/// </summary>
	public class ServerCommonName1ParameterHandler : ServerCommonNameParameterHandler
	{
		public ServerCommonName1ParameterHandler(IParameter parameter)
			: base(1, parameter)
		{}
	}
}
