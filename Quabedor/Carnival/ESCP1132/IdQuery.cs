/*
 * Runs a device listing command and takes an identifier from the CPU line of its output.
 */
using System.Text.RegularExpressions;
using Quabedor.Shared.Identification;

namespace Quabedor.Carnival.ESCP1132
{
    public class IdQuery : Query
    {
        private IIdentification _origin;
        public IdQuery(IIdentification origin)
        {
            _origin = origin;
        }

        public override string Command
        {
            get { return string.Format("run\"lsdev\"\n"); }
        }

        public override bool Parse(string data)
        {
            string cleanedData = data.Replace("\r\n", "");
            // Takes the second word after CPU, so CPU main-board AB-123 yields AB-123. Because
            // CRLF pairs were removed, a value at a line end can run into the start of the next
            // line.
            Regex regex = new Regex(@"CPU [\w-]+ (?<sn>[\w-]+)");
            Match match = regex.Match(cleanedData);
            if (match.Success)
            {
                _value = match.Groups["sn"].Value;
                return true;
            }
            return false;
        }

        public override IIdentification Origin
        {
            get { return _origin; }
        }
    }
}
