/*
 * Reads and rewrites the CLIP DEFAULT entry in printer setup text using regular expressions.
 */
namespace Quabedor.Fensanor.FP8710.Configuration.Parameter
{
    public class ClipDefaultParameterHandler : Quabedor.Fingerprint.Core.Proxy.ParameterParserCore.ParameterHandlerBase
    {
        #region Constructors (1)

        public ClipDefaultParameterHandler(Quabedor.Fingerprint.Core.IParameter parameter)
            : base(parameter)
        {
        }

        #endregion Constructors

        #region Properties (2)

        public override string CaptureRegEx
        {
            get
            {
                // Matching "CLIP DEFAULT,ON" captures the tag "CLIP DEFAULT" and the value "ON";
                // \w+ stops at the first character that is not a letter, digit or underscore.
                return @"(?<tag>CLIP DEFAULT),(?<value>\w+)";
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                // Keeps the captured tag and writes the current PropertyValue after the comma.
                return @"${tag}," + PropertyValue; ;
            }
        }

        #endregion Properties
    }
}
