/*
 * Rewrites one of the K1: to K4: key values in a {QST:TC: block, chosen by an index that each of
 * the four subclasses fixes at 1 to 4. The value may be empty and may hold word characters and
 * asterisks; the replacement puts a space and PropertyValue after the kept tag.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	public abstract class WepParameterHandler  : ParameterHandlerBase
    {
        /// <summary>
        /// Key number; set once in the constructor.
        /// </summary>
        private int _index;

        public WepParameterHandler(int index, IParameter parameter) : base(parameter) { _index = index; }

		public override string CaptureRegEx
		{
			get
			{
                // The index is compared as text, and any index other than 1, 2 or 3 selects the
                // K4: pattern.
                if (_index.ToString() == "1")
                    return "(?<tag>{QST:TC:[^}]*K1:)(?<value>[\\w\\*]*)";
                else if (_index.ToString() == "2")
                    return "(?<tag>{QST:TC:[^}]*K2:)(?<value>[\\w\\*]*)";
                else if (_index.ToString() == "3")
                    return "(?<tag>{QST:TC:[^}]*K3:)(?<value>[\\w\\*]*)";
                else
                    return "(?<tag>{QST:TC:[^}]*K4:)(?<value>[\\w\\*]*)";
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

    public class Wep1ParameterHandler : WepParameterHandler
    {
        public Wep1ParameterHandler(IParameter parameter) : base(1, parameter) { }
    }

    public class Wep2ParameterHandler : WepParameterHandler
    {
        public Wep2ParameterHandler(IParameter parameter) : base(2, parameter) { }
    }

    public class Wep3ParameterHandler : WepParameterHandler
    {
        public Wep3ParameterHandler(IParameter parameter) : base(3, parameter) { }
    }

    public class Wep4ParameterHandler : WepParameterHandler
    {
        public Wep4ParameterHandler(IParameter parameter) : base(4, parameter) { }
    }
}
