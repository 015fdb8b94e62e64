namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public class ModeParameterHandler : ParameterHandlerBase
    {
        public ModeParameterHandler(IParameter parameter) : base(parameter) { }

        public override string CaptureRegEx
        {
            // The alternation is built from the allowed printer values on each read, so only those
            // exact strings can be captured.
            get 
            {
                Configuration.Parameter.ModeParameter mode = new Configuration.Parameter.ModeParameter();
                string valueString = string.Empty;
                foreach (string value in mode.GetPrinterValues())
                {
                    if (valueString.Length > 0)
                        valueString += "|";
                    valueString += value;
                }
                // The value group itself holds the alternation, so "A|B" yields a group matching A
                // or B.
                return @"(?<tag>MODE) (?<value>" + valueString + ")"; 
            }
        }

        public override string ReplaceRegEx
        {
            get { return @"${tag} " + PropertyValue; }
        }
    }
}
