/*
 * Confirms the printer model from the reply to its command. The caller's match string serves as a
 * regex pattern, and only the matched text becomes the value.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Communication;
using Quabedor.Shared;
using Quabedor.Shared.Identification;

namespace Quabedor.Fensanor.IPL2700.Shared
{
    public class ModelQuery : Query
    {
        private IIdentification _origin;

        /// <summary>
        /// This is used as a regex pattern as given, so special characters in it act as regex
        /// syntax.
        /// </summary>
        private string _matchString = "";

        public ModelQuery(IIdentification origin, string matchString)
        {
            _origin = origin;
            _matchString = matchString;
        }

        public override string Command { get { return "\x02\x1B.y,uname -p\x03"; } }

        public override bool Parse(string data)
        {
            base.Parse(data);
            string ret = data.Replace("\r\n", "");

            // The match is case-sensitive, unlike the case-insensitive model check in discovery.
            // For the pattern "PF4i", the reply "PF4i" matches but "pf4i" does not, and any text
            // around the match is dropped.
            Regex regEx = new Regex(_matchString);
            Match match = regEx.Match(ret);

            if (match.Success)
            {
                _value = match.Value;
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
