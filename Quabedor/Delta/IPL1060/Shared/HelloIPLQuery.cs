/*
 * Hello query for IPL printers. The command asks the printer to echo the token "helloIPL", and
 * Parse counts the exchange as a success only when that token comes back.
 */
using System;
using Quabedor.Shared.Identification;
using System.Text.RegularExpressions;

namespace Quabedor.Delta.IPL1060.Shared
{
    public class HelloIPLQuery : HelloQuery
    {
        IIdentification _origin;

        public HelloIPLQuery(IIdentification origin)
        {
            _origin = origin;
        }

        #region HelloQuery Members
        public override string Command
        {
            get
            {
                return String.Format("\x2\x1B.y,echo {0}\x3", "helloIPL");
            }
        }

        public override bool Parse(string data)
        {
            base.Parse(data);
            data = data.Replace("\r\n", "");
            // The match is case-sensitive and unanchored, so the token may appear anywhere in the
            // reply once CRLF pairs are removed. When there is no match, _success is left as it
            // was.
            Regex _regex = new Regex("helloIPL");
            Match _match = _regex.Match(data);
            if (_match.Success)
            {
                base._success = true;
                return true;
            }
            else
                return false;
        }

        public override Quabedor.Shared.Identification.IIdentification Origin
        {
            get { return _origin; }
        }
    }

    #endregion


}
