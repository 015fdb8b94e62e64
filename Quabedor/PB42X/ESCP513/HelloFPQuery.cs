/*
 * Checks whether the printer runs commands by having it print back a known text: Command wraps a
 * chr$ concatenation in an IMMEDIATEON:? line, and Parse looks for helloFP in the reply.
 */
using System.Text.RegularExpressions;
using Quabedor.Shared.Identification;

namespace Quabedor.PB42X.ESCP513
{
    public class HelloFPQuery : HelloQuery
    {
        private IIdentification _origin;

        public HelloFPQuery(IIdentification origin)
        {
            _origin = origin;
        }

        #region implementation of Query

        public override string Command
        {
            get
            {
                return string.Format("\nIMMEDIATEON:?{0}\n", GetHello());
            }
        }

        /// <summary>
        /// Creates a hello string from chr$ calls that spell helloFP
        /// </summary>
        private string GetHello()
        {
            return "chr$(104) + chr$(101) + chr$(108) + chr$(108) + chr$(111) + chr$(70) + chr$(80)";
        }


        /// <summary>
        /// checks the reply for the helloFP echo
        /// </summary>
        public override bool Parse(string data)
        {
            // The base parse runs first on the raw data; this override then decides the result on
            // its own.
            base.Parse(data);
            string responseData = data.Replace("\r\n", "");

            Regex regex = new Regex("helloFP");
            Match m = regex.Match(responseData);

            if (m.Success)
            {
                // Only a match sets _success; a reply without helloFP leaves _success as it was
                // and returns false.
                _success =true;
                return true;
            }
            return false;
        }
        #endregion
    
        public override IIdentification Origin
        {
            get { return _origin; }
        }
    }
}
