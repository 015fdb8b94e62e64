/*
 * Matches E: only directly after {QST:TC:, with a possibly empty value of word characters,
 * whitespace and the listed symbols, and replaces it with a space and PropertyValue.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	public class SsidParameterHandler  : ParameterHandlerBase
    {
        public SsidParameterHandler(IParameter parameter) : base(parameter) { }

		public override string CaptureRegEx
		{
			get
			{
				return "(?<tag>{QST:TC:E:)(?<value>[\\w\\!\\@\\#\\$\\%\\^\\&\\*\\(\\)\\+\\-\\s]*)";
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
