/*
 * Reads a serial number from the printer's device list. The command's reply, with its CRLFs
 * removed, is searched for "CPU", a token of digits and hyphens, and then the captured word.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Communication;
using Quabedor.Shared;
using Quabedor.Shared.Identification;

namespace Quabedor.Fensanor.IPL2700.Shared
{
    public class IdQuery : Query
    {
        private IIdentification _origin;

        public IdQuery(IIdentification origin)
        {
            _origin = origin;
        }

        public override string Command { get { return "\x02" + "\x1B.y,lsdev" + "\x03"; } }

        public override bool Parse(string data)
        {
            base.Parse(data);
            string ret = data.Replace("\r\n", "");

            // Only the first match counts. For example, "CPU 1-040 AB12-X" stores "AB12-X", and a
            // reply with no match returns false and leaves _value as it was.
            Regex regEx = new Regex(@"CPU [\d-]+ (?<sn>[\w-]+)");
            Match match = regEx.Match(ret);

            if (match.Success)
            {
                _value = match.Groups["sn"].Value;
                return true;
            } return false;

        }

        #region IIdentificationQuery Members

        public override IIdentification Origin
        {
            get { return _origin; }
        }
        #endregion
    }
}
