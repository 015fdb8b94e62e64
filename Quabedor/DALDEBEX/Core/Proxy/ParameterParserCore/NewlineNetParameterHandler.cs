/*
 * Finds the NET-COM,NET1,NEW LINE entry and puts PropertyValue in place of its value.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class NewlineNetParameterHandler : ParameterHandlerBase
    {
        public NewlineNetParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx 
        {
            // '/' is accepted with word characters, so a value like A/B is kept in one capture;
            // the comma is restored by ReplaceRegEx.
            get { return @"(?<tag>NET-COM,NET1,NEW LINE),(?<value>[\w/]+)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag}," + PropertyValue; }
        }
    }
}
