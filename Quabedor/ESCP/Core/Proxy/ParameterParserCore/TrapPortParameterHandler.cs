/*
 * Rewrites one of four TRAPPORT= entries, digit values separated by %2C+, and writes the other
 * three back unchanged. Each of the four subclasses passes slot 1, 2, 3 or 4 to the abstract
 * handler. Both properties switch on that slot: the capture places the group named value on it and
 * names the others value1 to value3 in order, and the replacement rebuilds the list with
 * PropertyValue in that position.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public abstract class TrapPortParameterHandler : ParameterHandlerBase
    {
        /// <summary>
        /// Slot 1 to 4 from the subclass constructor; not changed later.
        /// </summary>
        private int _index;

        public TrapPortParameterHandler(int index, IParameter parameter) : base(parameter) { _index = index; }

        public override string CaptureRegEx
        {
            get
            {
                string retVal = null;
                switch (_index)
                {
                    case 1:
                        // For example, TRAPPORT=162%2C+163%2C+164%2C+165 with index 1 captures 162
                        // as value and 163, 164, 165 as value1 to value3.
                        retVal = "(?<tag>TRAPPORT=)((?<value>[\\d+]+)+%2C\\+(?<value1>[\\d+]+)+%2C\\+(?<value2>[\\d+]+)+%2C\\+(?<value3>[\\d+]+))";
                        break;
                    case 2:
                        retVal = "(?<tag>TRAPPORT=)((?<value1>[\\d+]+)+%2C\\+(?<value>[\\d+]+)+%2C\\+(?<value2>[\\d+]+)+%2C\\+(?<value3>[\\d+]+))";
                        break;
                    case 3:
                        retVal = "(?<tag>TRAPPORT=)((?<value1>[\\d+]+)+%2C\\+(?<value2>[\\d+]+)+%2C\\+(?<value>[\\d+]+)+%2C\\+(?<value3>[\\d+]+))";
                        break;
                    case 4:
                        retVal = "(?<tag>TRAPPORT=)((?<value1>[\\d+]+)+%2C\\+(?<value2>[\\d+]+)+%2C\\+(?<value3>[\\d+]+)+%2C\\+(?<value>[\\d+]+))";
                        break;
                }

                // An index outside 1 to 4 returns null.
                return retVal;
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                string retVal = null;
                switch (_index)
                {
                    case 1:
                        // The output uses plain commas and a space after the tag, so index 1 with
                        // PropertyValue 170 turns the example into TRAPPORT= 170,163,164,165.
                        retVal = "${tag} " + PropertyValue + ",${value1},${value2},${value3}";
                        break;
                    case 2:
                        retVal = "${tag} ${value1}," + PropertyValue + ",${value2},${value3}";
                        break;
                    case 3:
                        retVal = "${tag} ${value1},${value2}," + PropertyValue + ",${value3}";
                        break;
                    case 4:
                        retVal = "${tag} ${value1},${value2},${value3}," + PropertyValue;
                        break;
                }

                return retVal;
            }
        }
    }

    public class TrapPort1ParameterHandler : TrapPortParameterHandler
    {
        public TrapPort1ParameterHandler(IParameter parameter) : base(1, parameter) { }
    }

    public class TrapPort2ParameterHandler : TrapPortParameterHandler
    {
        public TrapPort2ParameterHandler(IParameter parameter) : base(2, parameter) { }
    }

    public class TrapPort3ParameterHandler : TrapPortParameterHandler
    {
        public TrapPort3ParameterHandler(IParameter parameter) : base(3, parameter) { }
    }

    public class TrapPort4ParameterHandler : TrapPortParameterHandler
    {
        public TrapPort4ParameterHandler(IParameter parameter) : base(4, parameter) { }
    }
}
