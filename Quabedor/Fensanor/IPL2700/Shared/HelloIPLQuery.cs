/*
 * Checks that a printer answers the IPL echo command. Parse sets the inherited success flag when
 * the reply, with its CRLFs removed, contains "helloIPL".
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Communication;
using Quabedor.Shared;
using Quabedor.Shared.Identification;

namespace Quabedor.Fensanor.IPL2700.Shared
{
    public class HelloIPLQuery : HelloQuery
    {
        private IIdentification _origin;

        public HelloIPLQuery(IIdentification origin)
        {
            _origin = origin;
        }

        public override string Command { get { return "\x02\x1B.y,echo " + "helloIPL" + "\x03"; } }

        public override bool Parse(string data)
        {
            base.Parse(data);
            string ret = data.Replace("\r\n", "");

            Regex regEx = new Regex("helloIPL");
            Match match = regEx.Match(ret);

            // A reply without "helloIPL" returns false without clearing _success, so a flag
            // already set by an earlier successful Parse stays true.
            if (match.Success)
            {
                _success = true;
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
