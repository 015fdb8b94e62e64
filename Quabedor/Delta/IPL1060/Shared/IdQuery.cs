/*
 * Reads a device id from the reply to a device-listing command. It takes the token that follows
 * "CPU" and a number.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Shared.Identification;

namespace Quabedor.Delta.IPL1060.Shared
{
    public class IdQuery : Query
    {
        IIdentification _origin;

        public IdQuery(IIdentification origin)
        {
            this._origin = origin;
        }

        #region IdQuery Members

        public override string Command
        {
            get
            {
                return String.Format("\x2\x1B.y,lsdev\x3");
            }
        }

        public override bool Parse(string data)
        {
            base.Parse(data);
            // Example: "CPU 12-3 AB-45 x" gives sn "AB-45". The number part accepts digits and
            // hyphens, and the sn part accepts word characters and hyphens. With no match, Parse
            // returns false and _value is not set here.
            Regex _regex = new Regex(@"CPU [\d-]+ (?<sn>[\w-]+)");
            data = data.Replace("\r\n", "");
            Match _match = _regex.Match(data);
            if (_match.Success)
            {
                base._value = _match.Groups["sn"].Value;
                return true;
            }
            return false;
        }

        public override Quabedor.Shared.Identification.IIdentification Origin
        {
            get { return _origin; }
        }

        #endregion
    }
}
