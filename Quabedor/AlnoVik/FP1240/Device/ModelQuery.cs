/*
 * Sends a version request to a AlnoVik printer and takes the model name out of the reply, as the
 * Fensanor model query does for its models.
 */
using System.Text.RegularExpressions;
using Quabedor.Shared.Identification;

namespace Quabedor.AlnoVik.FP1240.Device
{
    public class ModelQuery : Query
    {
        private IIdentification _origin = null;

        public ModelQuery(IIdentification origin)
        {
            this._origin = origin;
        }

        public override string Command
        {
            get
            {
                return string.Format("\nPRINT VERSION$(1)\n");
            }
        }

        /// <summary>
        /// Keeps the first model name of this family found in the reply (CRLF pairs removed).
        /// </summary>
        public override bool Parse(string data)
        {
            string search = data.Replace("\r\n", "");

            Regex rx = new Regex("(?:PB21)|(?:PB22)|(?:PB31)|(?:PB32)");
            Match match = rx.Match(search);
            if (match.Success)
            {
                this._value = match.Value;
                return true;
            }

            return false;
        }

        public override IIdentification Origin
        {
            get
            {
                return _origin;
            }
        }
    }
}
