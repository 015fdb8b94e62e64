/*
 * Edits one of four comma-separated port numbers on a TRAPPORT line and copies the other three
 * back. The abstract handler keeps the slot its subclass passes. CaptureRegEx names that slot
 * value and the others value1 to value3 from left to right, and ReplaceRegEx reassembles the line
 * with PropertyValue in the chosen slot. The subclasses pass slots 1 to 4.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public abstract class TrapPortParameterHandler : ParameterHandlerBase
    {
        #region Fields

        /// <summary>
        /// This is the slot from 1 to 4, and any other number leaves both properties null.
        /// </summary>
        private int _index;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The constructor only stores the slot and does not check its range, so an out-of-range
        /// slot shows up later as null patterns.
        /// </summary>
        public TrapPortParameterHandler(int index, IParameter parameter)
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
                        // Slots are digits only and may be empty. A letter in any of the first
                        // three slots makes the line fail to match, while in the fourth slot the
                        // capture stops before the letter.
                        pattern = "(?<tag>TRAPPORT) (?:(?<value>\\d*),\\s*(?<value1>\\d*),\\s*(?<value2>\\d*),\\s*(?<value3>\\d*))";
                        break;
                    case 2:
                        pattern = "(?<tag>TRAPPORT) (?:(?<value1>\\d*),\\s*(?<value>\\d*),\\s*(?<value2>\\d*),\\s*(?<value3>\\d*))";
                        break;
                    case 3:
                        pattern = "(?<tag>TRAPPORT) (?:(?<value1>\\d*),\\s*(?<value2>\\d*),\\s*(?<value>\\d*),\\s*(?<value3>\\d*))";
                        break;
                    case 4:
                        pattern = "(?<tag>TRAPPORT) (?:(?<value1>\\d*),\\s*(?<value2>\\d*),\\s*(?<value3>\\d*),\\s*(?<value>\\d*))";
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
                // For example, with slot 2 the line TRAPPORT 162, 162, 0, 0 gives value1=162,
                // value=162, value2=0 and value3=0, and with PropertyValue X it becomes TRAPPORT
                // 162,X,0,0.
                string replaceStr = null;
                switch (_index)
                {
                    case 1:
                        // The commas are written without padding, whatever whitespace \s* absorbed
                        // between the slots during the capture.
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
    /// This subclass handles slot 1.
    /// </summary>
    public class TrapPort1ParameterHandler : TrapPortParameterHandler
    {
        #region Constructors

        public TrapPort1ParameterHandler(IParameter parameter)
            : base(1, parameter)
        {
        }

        #endregion Constructors
    }

    public class TrapPort2ParameterHandler : TrapPortParameterHandler
    {
        #region Constructors

        public TrapPort2ParameterHandler(IParameter parameter)
            : base(2, parameter)
        {
        }

        #endregion Constructors
    }

    public class TrapPort3ParameterHandler : TrapPortParameterHandler
    {
        #region Constructors

        public TrapPort3ParameterHandler(IParameter parameter)
            : base(3, parameter)
        {
        }

        #endregion Constructors
    }

    public class TrapPort4ParameterHandler : TrapPortParameterHandler
    {
        #region Constructors

        public TrapPort4ParameterHandler(IParameter parameter)
            : base(4, parameter)
        {
        }

        #endregion Constructors
    }
}
