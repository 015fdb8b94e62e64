/*
 * Edits one of four comma-separated names on a TRAP_TNAME line and keeps the other three. The
 * subclass passes a slot, which the abstract handler stores. CaptureRegEx names the chosen slot
 * value and the others value1 to value3 in order, and ReplaceRegEx emits the tag, the three kept
 * names and PropertyValue in their original slot order. Subclasses 1 to 4 each fix one slot.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public abstract class TrapNameParameterHandler : ParameterHandlerBase
    {
        #region Fields

        /// <summary>
        /// This is the slot from 1 to 4, and other numbers hit default and leave both patterns
        /// null.
        /// </summary>
        private int _index;

        #endregion Fields

        #region Constructors

        public TrapNameParameterHandler(int index, IParameter parameter)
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
                        // The group names are fixed per slot: value marks the edited slot in each
                        // case, so the replacement can refer to the kept names as value1 to
                        // value3.
                        pattern = "(?<tag>TRAP_TNAME) (?:(?<value>\\w*),\\s*(?<value1>\\w*),\\s*(?<value2>\\w*),\\s*(?<value3>\\w*))";
                        break;
                    case 2:
                        pattern = "(?<tag>TRAP_TNAME) (?:(?<value1>\\w*),\\s*(?<value>\\w*),\\s*(?<value2>\\w*),\\s*(?<value3>\\w*))";
                        break;
                    case 3:
                        pattern = "(?<tag>TRAP_TNAME) (?:(?<value1>\\w*),\\s*(?<value2>\\w*),\\s*(?<value>\\w*),\\s*(?<value3>\\w*))";
                        break;
                    case 4:
                        // Names are \w*, so a dash or a dot inside one of the first three names
                        // makes the following comma fail, and the line does not match.
                        pattern = "(?<tag>TRAP_TNAME) (?:(?<value1>\\w*),\\s*(?<value2>\\w*),\\s*(?<value3>\\w*),\\s*(?<value>\\w*))";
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
                // For example, with slot 1 the line TRAP_TNAME a, b, c, d captures value=a, and
                // with PropertyValue X it is rebuilt as TRAP_TNAME X,b,c,d. The spaces after the
                // commas are not reproduced.
                string replaceStr = null;
                switch (_index)
                {
                    case 1:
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

    public class TrapName1ParameterHandler : TrapNameParameterHandler
    {
        #region Constructors

        public TrapName1ParameterHandler(IParameter parameter)
            : base(1, parameter)
        {
        }

        #endregion Constructors
    }

    public class TrapName2ParameterHandler : TrapNameParameterHandler
    {
        #region Constructors

        public TrapName2ParameterHandler(IParameter parameter)
            : base(2, parameter)
        {
        }

        #endregion Constructors
    }

    public class TrapName3ParameterHandler : TrapNameParameterHandler
    {
        #region Constructors

        public TrapName3ParameterHandler(IParameter parameter)
            : base(3, parameter)
        {
        }

        #endregion Constructors
    }

    /// <summary>
    /// This subclass uses slot 4, the last TRAP_TNAME entry.
    /// </summary>
    public class TrapName4ParameterHandler : TrapNameParameterHandler
    {
        #region Constructors

        public TrapName4ParameterHandler(IParameter parameter)
            : base(4, parameter)
        {
        }

        #endregion Constructors
    }
}
