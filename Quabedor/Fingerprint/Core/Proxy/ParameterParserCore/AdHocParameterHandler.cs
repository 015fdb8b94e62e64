using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class AdHocParameterHandler : ParameterHandlerBase
    {
        public AdHocParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // The pattern is rebuilt on every read from the allowed printer values, so the
            // alternation always matches the parameter class; for values "A" and "B" the value
            // group is "(A|B)".
            get 
            {
                AdHocParameter mode = new AdHocParameter();
                string valueString = string.Empty;
                foreach (string value in mode.GetPrinterValues())
                {
                    if (valueString.Length > 0)
                        valueString += "|";
                    valueString += value;
                }

                // The extra parentheses keep the alternation inside the value group.
                return @"(?<tag>MODE) (?<value>(" + valueString + "))";
            }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
