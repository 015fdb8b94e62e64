/*
 * Replaces the letters, digits and colons after B: in a {QST:TC: block with a space and
 * PropertyValue, keeping the matched prefix.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	public class ApMacAddressParameterHandler  : ParameterHandlerBase
    {
        public ApMacAddressParameterHandler(IParameter parameter) : base(parameter) { }

		public override string CaptureRegEx
		{
			get
			{
				return "(?<tag>{QST:TC:[^}]*B:)(?<value>[\\w\\:]+)";
			}
		}

		public override string ReplaceRegEx
		{
			get
			{
				return "${tag} " + PropertyValue;
			}
		}
	}
}
