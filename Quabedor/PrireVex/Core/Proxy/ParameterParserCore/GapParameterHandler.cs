/*
 * Holds the capture and replacement patterns for the label gap setting. The capture pattern splits
 * text such as "Q100,24" into the tag "Q100," and the value "24", and the replacement keeps the
 * tag and appends PropertyValue.
 */
namespace Quabedor.PrireVex.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// Parses label gap print mode.
    /// </summary>
    public class GapParameterHandler : ParameterHandlerBase
    {
        public GapParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            get { return @"(?<tag>Q\d+,)(?<value>[\w\d]*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}" + this.PropertyValue; }
        }
    }

}
