/*
 * Edits one of the four comma-separated addresses on a TRAPADDR line and leaves the other three as
 * they were. The abstract handler keeps the slot number given by its subclass. CaptureRegEx names
 * that slot's capture value and the remaining slots value1 to value3 in order, and ReplaceRegEx
 * rebuilds the line with PropertyValue in the same slot and the other three copied from their
 * groups. The four subclasses differ only in the slot they pass: 1, 2, 3 or 4.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public abstract class TrapAddressParameterHandler : ParameterHandlerBase
    {
        #region Fields

        /// <summary>
        /// This is the slot from 1 to 4 picked by the subclass, and any other number makes both
        /// regex properties return null.
        /// </summary>
        private int _index;

        #endregion Fields

        #region Constructors

        public TrapAddressParameterHandler(int index, IParameter parameter)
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
                // Each slot accepts either digits and dots or hex digits, colons and slashes,
                // possibly empty, and each comma between slots may be followed by whitespace.
                string pattern = null;
                switch (_index)
                {
                    case 1:
                        // If the first alternative stops early, for example at a colon, the
                        // following comma fails and the engine backtracks into the second
                        // alternative.
                        pattern = "(?<tag>TRAPADDR) (?:(?<value>([\\d\\.]*|[a-fA-F\\d:/]*)),\\s*(?<value1>([\\d\\.]*|[a-fA-F\\d:/]*)),\\s*(?<value2>([\\d\\.]*|[a-fA-F\\d:/]*)),\\s*(?<value3>([\\d\\.]*|[a-fA-F\\d:/]*)))";
                        break;
                    case 2:
                        pattern = "(?<tag>TRAPADDR) (?:(?<value1>([\\d\\.]*|[a-fA-F\\d:/]*)),\\s*(?<value>([\\d\\.]*|[a-fA-F\\d:/]*)),\\s*(?<value2>([\\d\\.]*|[a-fA-F\\d:/]*)),\\s*(?<value3>([\\d\\.]*|[a-fA-F\\d:/]*)))";
                        break;
                    case 3:
                        pattern = "(?<tag>TRAPADDR) (?:(?<value1>([\\d\\.]*|[a-fA-F\\d:/]*)),\\s*(?<value2>([\\d\\.]*|[a-fA-F\\d:/]*)),\\s*(?<value>([\\d\\.]*|[a-fA-F\\d:/]*)),\\s*(?<value3>([\\d\\.]*|[a-fA-F\\d:/]*)))";
                        break;
                    case 4:
                        pattern = "(?<tag>TRAPADDR) (?:(?<value1>([\\d\\.]*|[a-fA-F\\d:/]*)),\\s*(?<value2>([\\d\\.]*|[a-fA-F\\d:/]*)),\\s*(?<value3>([\\d\\.]*|[a-fA-F\\d:/]*)),\\s*(?<value>([\\d\\.]*|[a-fA-F\\d:/]*)))";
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
                // For example, with slot 2 the line TRAPADDR A, B, C, D gives value1=A, value=B,
                // value2=C and value3=D, and with PropertyValue X the result is TRAPADDR A,X,C,D.
                // The whitespace after the commas is not kept.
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

    /// <summary>
    /// This subclass edits slot 1, the first of the four TRAPADDR entries.
    /// </summary>
    public class TrapAddress1ParameterHandler : TrapAddressParameterHandler
    {
        #region Constructors

        public TrapAddress1ParameterHandler(IParameter parameter)
            : base(1, parameter)
        {
        }

        #endregion Constructors
    }

    public class TrapAddress2ParameterHandler : TrapAddressParameterHandler
    {
        #region Constructors

        public TrapAddress2ParameterHandler(IParameter parameter)
            : base(2, parameter)
        {
        }

        #endregion Constructors
    }

    public class TrapAddress3ParameterHandler : TrapAddressParameterHandler
    {
        #region Constructors

        public TrapAddress3ParameterHandler(IParameter parameter)
            : base(3, parameter)
        {
        }

        #endregion Constructors
    }

    public class TrapAddress4ParameterHandler : TrapAddressParameterHandler
    {
        #region Constructors

        public TrapAddress4ParameterHandler(IParameter parameter)
            : base(4, parameter)
        {
        }

        #endregion Constructors
    }
}
