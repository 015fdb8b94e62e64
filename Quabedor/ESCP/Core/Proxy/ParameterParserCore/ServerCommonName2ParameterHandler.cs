/*
 * Handler for server common name index 2, which reads and writes the "SCN2:" field of a "{QST:TC:"
 * block.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Summary description for ServerCommonName2ParameterHandler.
	/// </summary>
	public class ServerCommonName2ParameterHandler : ServerCommonNameParameterHandler
	{
		public ServerCommonName2ParameterHandler(IParameter parameter)
			: base(2, parameter)
		{}
	}
}
