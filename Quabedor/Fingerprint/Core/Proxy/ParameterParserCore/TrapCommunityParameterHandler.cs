/*
 * Edits one of the four comma-separated community strings on a TRAP_COM line while keeping the
 * others. The abstract handler stores the slot given by its subclass. CaptureRegEx calls that slot
 * value and the others value1 to value3 from left to right, and ReplaceRegEx writes PropertyValue
 * into the same slot and copies the others back from their groups. The subclasses only fix the
 * slot at 1, 2, 3 or 4.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public abstract class TrapCommunityParameterHandler : ParameterHandlerBase
    {
        #region Fields

        /// <summary>
        /// This is the slot number from 1 to 4, and for any other number both properties fall
        /// through to default and return null.
        /// </summary>
        private int _index;

        #endregion Fields

        #region Constructors

        public TrapCommunityParameterHandler(int index, IParameter parameter)
            : base(parameter)
        {
            _index = index;
        }

        #endregion Constructors

        #region Properties

        public override string CaptureRegEx
        {
            get
            {
                string pattern = null;
                switch (_index)
                {
                    case 1:
                        // Each slot is \w*, so empty slots such as TRAP_COM ,,, still match with
                        // empty captures, and \s* after each comma absorbs padding.
                        pattern = "(?<tag>TRAP_COM) (?:(?<value>\\w*),\\s*(?<value1>\\w*),\\s*(?<value2>\\w*),\\s*(?<value3>\\w*))";
                        break;
                    case 2:
                        pattern = "(?<tag>TRAP_COM) (?:(?<value1>\\w*),\\s*(?<value>\\w*),\\s*(?<value2>\\w*),\\s*(?<value3>\\w*))";
                        break;
                    case 3:
                        pattern = "(?<tag>TRAP_COM) (?:(?<value1>\\w*),\\s*(?<value2>\\w*),\\s*(?<value>\\w*),\\s*(?<value3>\\w*))";
                        break;
                    case 4:
                        pattern = "(?<tag>TRAP_COM) (?:(?<value1>\\w*),\\s*(?<value2>\\w*),\\s*(?<value3>\\w*),\\s*(?<value>\\w*))";
                        break;
                    default:
                        break;
                }

                return pattern;
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                // For example, with slot 4 the line TRAP_COM a, b, c, d yields value1=a, value2=b,
                // value3=c and value=d, and with PropertyValue X it is rebuilt as TRAP_COM
                // a,b,c,X. The spacing after the commas is dropped.
                string replaceStr = null;
                switch (_index)
                {
                    case 1:
                        // The names value1 to value3 follow slot order, not group position, so
                        // each case lists them in the same order around PropertyValue.
                        replaceStr = "${tag} " + this.PropertyValue + ",${value1},${value2},${value3}";
                        break;
                    case 2:
                        replaceStr = "${tag} ${value1}," + this.PropertyValue + ",${value2},${value3}";
                        break;
                    case 3:
                        replaceStr = "${tag} ${value1},${value2}," + this.PropertyValue + ",${value3}";
                        break;
                    case 4:
                        replaceStr = "${tag} ${value1},${value2},${value3}," + this.PropertyValue;
                        break;
                    default:
                        break;
                }

                return replaceStr;
            }
        }

        #endregion Properties
    }

    /// <summary>
    /// This subclass targets the first community slot.
    /// </summary>
    public class TrapCommunity1ParameterHandler : TrapCommunityParameterHandler
    {
        #region Constructors

        public TrapCommunity1ParameterHandler(IParameter parameter)
            : base(1, parameter)
        {
        }

        #endregion Constructors
    }

    public class TrapCommunity2ParameterHandler : TrapCommunityParameterHandler
    {
        #region Constructors

        public TrapCommunity2ParameterHandler(IParameter parameter)
            : base(2, parameter)
        {
        }

        #endregion Constructors
    }

    public class TrapCommunity3ParameterHandler : TrapCommunityParameterHandler
    {
        #region Constructors

        public TrapCommunity3ParameterHandler(IParameter parameter)
            : base(3, parameter)
        {
        }

        #endregion Constructors
    }

    public class TrapCommunity4ParameterHandler : TrapCommunityParameterHandler
    {
        #region Constructors

        public TrapCommunity4ParameterHandler(IParameter parameter)
            : base(4, parameter)
        {
        }

        #endregion Constructors
    }
}
