/*
 * Rewrites one of four TRAPADDR= entries, stored as values separated by %2C+, and leaves the other
 * three in place. The abstract handler keeps a slot index, and each of the four subclasses fixes
 * it to 1, 2, 3 or 4 in its constructor. Both properties switch on that index: the capture puts
 * the group named value on the chosen slot and names the rest value1 to value3 in order, and the
 * replacement rebuilds the list with PropertyValue in that slot.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public abstract class TrapAddressParameterHandler : ParameterHandlerBase
    {
        /// <summary>
        /// Slot to rewrite, 1 to 4; set once by the constructor.
        /// </summary>
        private int _index;

        public TrapAddressParameterHandler(int index, IParameter parameter) : base(parameter) { _index = index; }

        public override string CaptureRegEx
        {
            get
            {
                string retVal = null;
                switch (_index)
                {
                    case 1:
                        // For example, TRAPADDR=1.1%2C+2.2%2C+3.3%2C+4.4 with index 1 captures 1.1
                        // as value and 2.2, 3.3, 4.4 as value1 to value3.
                        retVal = "(?<tag>TRAPADDR=)((?<value>[\\d+\\.]+)+%2C\\+(?<value1>[\\d+\\.]+)+%2C\\+(?<value2>[\\d+\\.]+)+%2C\\+(?<value3>[\\d+\\.]+))";
                        break;
                    case 2:
                        retVal = "(?<tag>TRAPADDR=)((?<value1>[\\d+\\.]+)+%2C\\+(?<value>[\\d+\\.]+)+%2C\\+(?<value2>[\\d+\\.]+)+%2C\\+(?<value3>[\\d+\\.]+))";
                        break;
                    case 3:
                        retVal = "(?<tag>TRAPADDR=)((?<value1>[\\d+\\.]+)+%2C\\+(?<value2>[\\d+\\.]+)+%2C\\+(?<value>[\\d+\\.]+)+%2C\\+(?<value3>[\\d+\\.]+))";
                        break;
                    case 4:
                        retVal = "(?<tag>TRAPADDR=)((?<value1>[\\d+\\.]+)+%2C\\+(?<value2>[\\d+\\.]+)+%2C\\+(?<value3>[\\d+\\.]+)+%2C\\+(?<value>[\\d+\\.]+))";
                        break;
                }

                // An index outside 1 to 4 matches no case and leaves null.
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
                        // The output uses plain commas and a space after the tag, so index 2 with
                        // PropertyValue 9.9 turns the example above into TRAPADDR=
                        // 1.1,9.9,3.3,4.4.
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

    public class TrapAddress1ParameterHandler : TrapAddressParameterHandler
    {
        public TrapAddress1ParameterHandler(IParameter parameter) : base(1, parameter) { }
    }

    public class TrapAddress2ParameterHandler : TrapAddressParameterHandler
    {
        public TrapAddress2ParameterHandler(IParameter parameter) : base(2, parameter) { }
    }

    public class TrapAddress3ParameterHandler : TrapAddressParameterHandler
    {
        public TrapAddress3ParameterHandler(IParameter parameter) : base(3, parameter) { }
    }

    public class TrapAddress4ParameterHandler : TrapAddressParameterHandler
    {
        public TrapAddress4ParameterHandler(IParameter parameter) : base(4, parameter) { }
    }
}
