/*
 * Rewrites this parameter inside text: CaptureRegEx finds the value after a "{QST:ME:n,n," prefix,
 * and ReplaceRegEx keeps that prefix and appends PropertyValue.
 */
using Quabedor.ESCP.Core.Configuration;
using Quabedor.ESCP.Core.Configuration.Parameter;

namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
    public class LowPowerPB42ParameterHandler : ParameterHandlerBase
    {
        public LowPowerPB42ParameterHandler(IParameter parameter)
            : base(parameter)
        { }

#region Overrides of ParameterHandlerBase

        public override string CaptureRegEx
        {
            get
            {
                // The value group matches only digits, a dot and exactly one decimal, such as
                // "7.2".
                return "(?<tag>{QST:ME:\\d+,\\d+,)(?<value>\\d+\\.\\d)";
            }
        }

        public override string ReplaceRegEx
        {
            get
            {
                return @"${tag}" + PropertyValue;
            }
        }

#endregion
    }
}
