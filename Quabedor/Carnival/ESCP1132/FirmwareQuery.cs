/*
 * Sends a version request to the device and extracts a Fingerprint version number from the reply,
 * storing it as the query value.
 */
using System.Text.RegularExpressions;
using Quabedor.Shared.Identification;

namespace Quabedor.Carnival.ESCP1132
{
    public class FirmwareQuery : Query
    {
        private IIdentification _origin;
        public FirmwareQuery(IIdentification origin)
        {
            _origin = origin;
        }

        public override string Command
        {
            get { return string.Format("\nPRINT VERSION$(0)\n"); }
        }

        public override bool Parse(string data)
        {
            string cleanedData = data.Replace("\r\n", "");
            // CRLF pairs are removed first. The pattern takes FP, optional whitespace, then two to
            // four dot-separated numbers, so FP 10.1.5 yields Fingerprint 10.1.5.
            Regex regex = new Regex(@"FP\s*(\d+\.\d+(?:\.\d+){0,2})");
            Match match = regex.Match(cleanedData);
            if (match.Success)
            {
                _value = "Fingerprint " + match.Groups[1].Value;
                return true;
            }
            // When nothing matches, the stored value is left unchanged.
            return false;
        }

        public override IIdentification Origin
        {
            get { return _origin; }
        }
    }
}
