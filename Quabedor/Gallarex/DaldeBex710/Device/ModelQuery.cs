using System;
using System.Text.RegularExpressions;
using Quabedor.Shared.Identification;

namespace Quabedor.Gallarex.DaldeBex710.Device
{
    /// <summary>
    /// Summary description for ModelQuery.
    /// </summary>
    public class ModelQuery:Query
    {
        IIdentification _origin;

        public ModelQuery()
        {
        }

        public ModelQuery(IIdentification origin)
        {
            _origin = origin;
        } // end of method ModelQuery

        public override string Command
        {
            // Sent with a bare LF terminator, unlike IdQuery, which ends with CR.
            get { return String.Format("UV{0}", "\n"); }
        }   // end of property COMMAND

        public override bool Parse(string data)
        {
            // CRLF pairs are stripped so the model text is found even if a line break falls inside
            // it.
            string strmData = data.Replace("\r\n", "");
            Regex r = new Regex("(?:PF8t|PF8d)");
            Match m = r.Match(strmData);
            if (m.Success)
            {
                // The stored value is the matched model text only, not the whole reply.
                _value = m.Value;
                return true;
            }
            else
                return false;
        }   // end of method Parse

        public override IIdentification Origin
        {
            get
            {
                return _origin;
            }
        }
    }// end of class  ModelQuery
}
