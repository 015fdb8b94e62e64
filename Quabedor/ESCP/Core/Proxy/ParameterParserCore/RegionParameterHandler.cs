/*
 * Replaces a value shaped like word, space, parenthesised word, such as Abc (Def), after RE: in a
 * {QST:TC: block with a space and PropertyValue.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	public class RegionParameterHandler  : ParameterHandlerBase
    {
        public RegionParameterHandler(IParameter parameter) : base(parameter) { }

		public override string CaptureRegEx
		{
			get
			{
				return "(?<tag>{QST:TC:[^}]*RE:)(?<value>\\w+ \\(\\w+\\))";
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
