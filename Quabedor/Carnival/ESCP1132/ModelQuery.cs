/*
 * Requests version item 1 and records PB50 as the model when that text appears in the reply.
 */
using System.Text.RegularExpressions;
using Quabedor.Shared.Identification;

namespace Quabedor.Carnival.ESCP1132
{
    public class ModelQuery : Query
    {
        private IIdentification _origin;
        public ModelQuery(IIdentification origin)
        {
            _origin = origin;
        }

        public override string Command
        {
            get { return string.Format("\nPRINT VERSION$(1)\n"); }
        }

        public override bool Parse(string data)
        {
            string cleanedData = data.Replace("\r\n", "");
            // Matches only the exact, case-sensitive text PB50 anywhere in the reply, so the
            // stored value is always that text.
            Regex regex = new Regex(@"(?:PB50)");
            Match match = regex.Match(cleanedData);
            if (match.Success)
            {
                _value = match.Value;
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
