using System;
using Quabedor.Shared.Identification;
using System.Text.RegularExpressions;


namespace Quabedor.Gallarex.DaldeBex710.Device
{
    /// <summary>
    /// Summary description for IdQuery.
    /// </summary>
    public class IdQuery:Query
    {
        IIdentification _origin;

        public IdQuery()
        {
        }

        public IdQuery(IIdentification origin)
        {
            _origin = origin;
        } // end of method IdQuery

        public override string Command
        {
            get
            {
                return String.Format(@"USR{0}", "\r");
            }
        } // end of property COMMAND

        public override bool Parse(string data)
        {
            Match m;

            // Captures everything up to the first CR or LF; a reply with no line ending does not
            // match and yields no value. The pipe inside the classes is a literal character, so it
            // also ends the capture.
            m = Regex.Match(data, @"(?<sn>[^\r|\n]+)[\r|\n]");
            if (m.Success)
            {
                _value = m.Groups["sn"].Value;
                return true;
            }
            return false;
        }// end of method Parse

        public override IIdentification Origin
        {
            get
            {
                return _origin;
            }

        } // end of property Origin

        /// <summary>
        /// Five seconds, in the units the caller uses for this value.
        /// </summary>
        public override int TimeOut
        {
            get { return 5000; }
        }
    } // end of class IdQuery
} // end of namespace Quabedor.Gallarex.DaldeBex710.Device
