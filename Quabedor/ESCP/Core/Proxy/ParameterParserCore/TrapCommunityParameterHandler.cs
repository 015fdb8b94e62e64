/*
 * Rewrites one of four TRAP_COM= entries, held as word values joined by %2C+, while writing the
 * other three back unchanged. Each of the four subclasses passes a fixed slot, 1 to 4, to the
 * abstract handler's constructor. The capture switch places the group named value on that slot and
 * labels the remaining slots value1 to value3 in order; the replacement switch then rebuilds the
 * list with PropertyValue in the same slot and the captured neighbours around it.
 */
namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public abstract class TrapCommunityParameterHandler : ParameterHandlerBase
    {
        /// <summary>
        /// Slot chosen by the subclass constructor, 1 to 4; never changed afterwards.
        /// </summary>
        int _index;

        public TrapCommunityParameterHandler(int index, IParameter parameter) : base(parameter) { _index = index; }

        public override string CaptureRegEx
        {
            get
            {
                string retVal = null;
                switch (_index)
                {
                    case 1:
                        // For example, TRAP_COM=x%2C+y%2C+z%2C+w with index 1 captures x as value
                        // and y, z, w as value1 to value3.
                        retVal = "(?<tag>TRAP_COM=)((?<value>[\\w+]+)%2C\\+(?<value1>[\\w+]+)%2C\\+(?<value2>[\\w+]+)%2C\\+(?<value3>[\\w+]+))";
                        break;
                    case 2:
                        retVal = "(?<tag>TRAP_COM=)((?<value1>[\\w+]+)%2C\\+(?<value>[\\w+]+)%2C\\+(?<value2>[\\w+]+)%2C\\+(?<value3>[\\w+]+))";
                        break;
                    case 3:
                        retVal = "(?<tag>TRAP_COM=)((?<value1>[\\w+]+)%2C\\+(?<value2>[\\w+]+)%2C\\+(?<value>[\\w+]+)%2C\\+(?<value3>[\\w+]+))";
                        break;
                    case 4:
                        retVal = "(?<tag>TRAP_COM=)((?<value1>[\\w+]+)%2C\\+(?<value2>[\\w+]+)%2C\\+(?<value3>[\\w+]+)%2C\\+(?<value>[\\w+]+))";
                        break;
                }

                // Any index other than 1 to 4 returns null.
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
                        // Plain commas replace the %2C+ separators and a space follows the tag, so
                        // index 3 with PropertyValue q turns the example into TRAP_COM= x,y,q,w.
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

    public class TrapCommunity1ParameterHandler : TrapCommunityParameterHandler
    {
        public TrapCommunity1ParameterHandler(IParameter parameter) : base(1, parameter) { }
    }

    public class TrapCommunity2ParameterHandler : TrapCommunityParameterHandler
    {
        public TrapCommunity2ParameterHandler(IParameter parameter) : base(2, parameter) { }
    }

    public class TrapCommunity3ParameterHandler : TrapCommunityParameterHandler
    {
        public TrapCommunity3ParameterHandler(IParameter parameter) : base(3, parameter) { }
    }

    public class TrapCommunity4ParameterHandler : TrapCommunityParameterHandler
    {
        public TrapCommunity4ParameterHandler(IParameter parameter) : base(4, parameter) { }
    }
}
