/*
 * Rewrites the one-letter value after a T: not preceded by a letter in a {QST:TC: block to a space
 * plus PropertyValue.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	public class AdHocParameterHandler  : ParameterHandlerBase
    {
        public AdHocParameterHandler(IParameter parameter) : base(parameter) { }

		public override string CaptureRegEx
		{
			get
			{
				return "(?<tag>{QST:TC:[^}]*(?<![A-Za-z])T:)(?<value>[H|P])";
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
