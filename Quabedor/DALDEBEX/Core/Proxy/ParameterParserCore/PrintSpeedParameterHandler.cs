using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

/*
 * Finds the print speed entry in configuration text and rewrites it with the parameter's current
 * value.
 */
namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class PrintSpeedParameterHandler : ParameterHandlerBase
    {
        public PrintSpeedParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        #region ParameterHandlerBase Members

        /// <summary>
        /// The value group takes word characters, spaces and parentheses and stops at any other
        /// character, such as a comma.
        /// </summary>
        public override string CaptureRegEx
        {
            get
            { return "(?<tag>PRINT DEFS  ,PRINT DEFS  ,PRINT SPEED),(?<value>[\\w\\x20\\(\\)]+)"; }
        }

        /// <summary>
        /// Keeps the captured tag and comma and replaces only the value.
        /// </summary>
        public override string ReplaceRegEx
        {
            get
            { return "${tag}," + PropertyValue; }
        }

        #endregion
    }
}
