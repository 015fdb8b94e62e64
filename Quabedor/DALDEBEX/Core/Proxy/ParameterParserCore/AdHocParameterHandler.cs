/*
 * Finds the MODE setting and supplies its replacement; only values from a new AdHocParameter's
 * GetPrinterValues are accepted, and the replacement keeps the tag and puts PropertyValue after a
 * space.
 */
using Quabedor.DALDEBEX.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class AdHocParameterHandler : ParameterHandlerBase
    {
        public AdHocParameterHandler(IParameter parameter) : base(parameter)
        { }

        public override string CaptureRegEx
        {
            get
            {
                AdHocParameter adHocParameter = new AdHocParameter();
                string stringOr = string.Empty;
                // Joins the values with '|' into one alternation, e.g. X and Y give
                // (?<value>(X|Y)); an empty list leaves (), which matches an empty value.
                foreach (string value in adHocParameter.GetPrinterValues())
                {
                    if (stringOr.Length != 0)
                    {
                        stringOr += "|";
                    }
                    stringOr += value;
                }

                return "(?<tag>MODE) (?<value>(" + stringOr + "))";
            }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
