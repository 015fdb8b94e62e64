/*
 * Edits one of the four comma-separated entries on a TRAP_ENABLE line and leaves the rest
 * untouched. The abstract handler holds a slot number from its subclass. CaptureRegEx gives that
 * slot the group name value and the rest value1, value2 and value3 in line order, and ReplaceRegEx
 * rebuilds all four entries with PropertyValue at the chosen slot. The subclasses TrapEnable1 to
 * TrapEnable4 pass slots 1 to 4.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public abstract class TrapEnableParameterHandler : ParameterHandlerBase
    {
        #region Fields

        /// <summary>
        /// This is the chosen slot, and values other than 1 to 4 make CaptureRegEx and ReplaceRegEx
        /// return null.
        /// </summary>
        private int _index;

        #endregion Fields

        #region Constructors

        public TrapEnableParameterHandler(int index, IParameter parameter)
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
                        // In slot 1 the first entry is value and the trailing three are value1 to
                        // value3. Each entry is \w*, so any single word or an empty entry matches.
                        pattern = "(?<tag>TRAP_ENABLE) (?:(?<value>\\w*),\\s*(?<value1>\\w*),\\s*(?<value2>\\w*),\\s*(?<value3>\\w*))";
                        break;
                    case 2:
                        pattern = "(?<tag>TRAP_ENABLE) (?:(?<value1>\\w*),\\s*(?<value>\\w*),\\s*(?<value2>\\w*),\\s*(?<value3>\\w*))";
                        break;
                    case 3:
                        pattern = "(?<tag>TRAP_ENABLE) (?:(?<value1>\\w*),\\s*(?<value2>\\w*),\\s*(?<value>\\w*),\\s*(?<value3>\\w*))";
                        break;
                    case 4:
                        pattern = "(?<tag>TRAP_ENABLE) (?:(?<value1>\\w*),\\s*(?<value2>\\w*),\\s*(?<value3>\\w*),\\s*(?<value>\\w*))";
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
                // For example, with slot 3 the line TRAP_ENABLE a,b,c,d gives value1=a, value2=b,
                // value=c and value3=d, and with PropertyValue X it becomes TRAP_ENABLE a,b,X,d.
                string replaceStr = null;
                switch (_index)
                {
                    case 1:
                        // The commas are written without the whitespace that \s* allows in the
                        // capture, so any padding after the commas is dropped from the rewritten
                        // line.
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
    /// This subclass uses slot 1, the first TRAP_ENABLE entry.
    /// </summary>
    public class TrapEnable1ParameterHandler : TrapEnableParameterHandler
    {
        #region Constructors

        public TrapEnable1ParameterHandler(IParameter parameter)
            : base(1, parameter)
        {
        }

        #endregion Constructors
    }

    public class TrapEnable2ParameterHandler : TrapEnableParameterHandler
    {
        #region Constructors

        public TrapEnable2ParameterHandler(IParameter parameter)
            : base(2, parameter)
        {
        }

        #endregion Constructors
    }

    public class TrapEnable3ParameterHandler : TrapEnableParameterHandler
    {
        #region Constructors

        public TrapEnable3ParameterHandler(IParameter parameter)
            : base(3, parameter)
        {
        }

        #endregion Constructors
    }

    public class TrapEnable4ParameterHandler : TrapEnableParameterHandler
    {
        #region Constructors

        public TrapEnable4ParameterHandler(IParameter parameter)
            : base(4, parameter)
        {
        }

        #endregion Constructors
    }
}
