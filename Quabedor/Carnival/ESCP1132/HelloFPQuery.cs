/*
 * Sends an immediate-mode probe and reports success only when the reply contains helloFP.
 */
using System.Text.RegularExpressions;
using Quabedor.Shared.Identification;

namespace Quabedor.Carnival.ESCP1132
{
    public class HelloFPQuery : HelloQuery
    {
        private IIdentification _origin;
        public HelloFPQuery(IIdentification origin)
        {
            _origin = origin;
        }

        public override string Command
        {
            get { return string.Format("\nIMMEDIATEON:?{0}\n", GetHello()); }
        }

        /// <summary>
        /// Returned as plain text and inserted after the ? in the command; nothing in this class
        /// evaluates it.
        /// </summary>
        private string GetHello()
        {
            return "chr$(104) + chr$(101) + chr$(108) + chr$(108) + chr$(111) + chr$(70) + chr$(80)";
        }

        public override bool Parse(string data)
        {
            // The base parse runs first and its result is ignored. Success is set only on a
            // case-sensitive helloFP match after CRLF pairs are removed; otherwise this returns
            // false.
            base.Parse(data);
            string cleanedData = data.Replace("\r\n", "");
            Regex regex = new Regex("helloFP");
            Match match = regex.Match(cleanedData);
            if (match.Success)
            {
                _success = true;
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
