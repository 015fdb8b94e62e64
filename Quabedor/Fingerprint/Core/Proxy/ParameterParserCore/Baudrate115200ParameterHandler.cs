/*
 * Ties a parameter to BaudrateParameterHandler, passing the fixed first argument 1 together with
 * the parameter.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class Baudrate115200ParameterHandler : BaudrateParameterHandler
    {
		public Baudrate115200ParameterHandler(IParameter parameter)
			: base(1, parameter)
        {
        }
    }
}
