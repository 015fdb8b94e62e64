using System;
using System.Text.RegularExpressions;
using Quabedor.Shared.Identification;

namespace Quabedor.Gallarex.DaldeBex710.Device
{
    /// <summary>
    /// Some DaldeBex10 printers will reply to any string sent as a "hello" to make the device discoverable. The FP returns hello, the others hello,PFxx
    /// Name      :   HelloFPQuery.cs
    /// Namespace :   Quabedor.Gallarex.DaldeBex710.Device
    /// Class     :   HelloFPQuery
    /// </summary>
    public class HelloFPQuery:HelloQuery
    {
        IIdentification _origin;

        public HelloFPQuery()
        {
        }

        public HelloFPQuery(IIdentification origin)
        {
            _origin = origin;
        } // end of method HelloFPQuery

        public override string Command
        {
            // The command switches the printer into immediate mode and asks it to echo the string
            // built by GetHello, so a matching printer answers with that text.
            get { return String.Format("\nIMMEDIATEON:?{0}\n", GetHello()); }
        }   // end of property Command

        private string GetHello()
        {
            // This is returned as a literal expression for the printer to evaluate, not as a C#
            // string of characters.
            return "chr$(104) + chr$(101) + chr$(108) + chr$(108) + chr$(111) + chr$(70) + chr$(80)";
        }   // end of method GetHello

        public override bool Parse(string data)
        {
            base.Parse(data);
            // CRLF pairs are removed before matching so a reply split across lines still matches.
            string strmData = data.Replace("\r\n", "");
            Regex r = new Regex("helloFP");
            Match m = r.Match(strmData);
            // A reply without the expected text returns false and leaves _success unchanged, even
            // though base.Parse has already run.
            if (m.Success)
            {
                _success = true;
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
    }// end of class  HelloFPQuery
}
