/*
 * Model query that sends a processor-name command. It succeeds when the reply contains the match
 * text given to its constructor.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Shared.Identification;

namespace Quabedor.Delta.IPL1060.Shared
{
    public class ModelQuery : Query
    {
        IIdentification _origin;
        string _matchString = "";

        public ModelQuery(IIdentification origin, string matchString)
        {
            this._origin = origin;
            this._matchString = matchString;
        }

        #region ModelQuery Members

        public override string Command
        {
            get 
            {
                return String.Format("\x2\x1B.y,uname -p\x3");
            }
        }

        public override bool Parse(string data)
        {
            base.Parse(data);
            data = data.Replace("\r\n", "");
            // The match text is used as a regex pattern, case-sensitive and unanchored. "TALRETOR"
            // therefore matches inside "xTALRETORy" but not "talretor", and the value is only the
            // matched text.
            Regex _regex = new Regex(_matchString);
            Match _match = _regex.Match(data);
            if (_match.Success)
            {
                base._value = _match.Value;
                return true;
            }
            return false;
        }
        #endregion

        public override Quabedor.Shared.Identification.IIdentification Origin
        {
            get { return _origin; }
        }
    }
}
