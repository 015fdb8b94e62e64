/*
 * Builds a hello handshake query whose command sends a chr$ expression wrapped in an IMMEDIATEON:?
 * request, and whose reply check succeeds only if the reply contains the literal text "helloFP".
 */
using System;
using Quabedor.Shared.Identification;
using System.Text.RegularExpressions;

namespace Quabedor.Delta.DALDEBEX1060.Device
{
    /// <summary>
    /// Summary description for HelloFPQuery.
    /// </summary>
    public class HelloFPQuery : HelloQuery
    {
        private IIdentification _origin;

        public HelloFPQuery() { }
        public HelloFPQuery(IIdentification origin)
        {
            _origin = origin;
        }

        #region override Query

        public override string Command
        {
            // The chr$ expression is sent unevaluated, so the device builds the string on its side
            // and echoes it back.
            get { return string.Format("\nIMMEDIATEON:?{0}\n", GetHello()); }
        }

        private string GetHello()
        {
            return "chr$(104) + chr$(101) + chr$(108) + chr$(108) + chr$(111) + chr$(70) + chr$(80)";
        }

        public override bool Parse(string data)
        {
            // The base result is ignored, and the local match alone decides what this method
            // returns.
            base.Parse(data);

            string s = data.Replace("\r\n", "");
            Regex regEx = new Regex("helloFP");
            Match match = regEx.Match(s);

            if (match.Success)
            {
                // Set only on a match, so a failed reply leaves the inherited flag as the base
                // call left it.
                _success = true;
                return true;
            }

            return false;
        }

        public override IIdentification Origin
        {
            get { return _origin; }
        }

        #endregion
    }
}
