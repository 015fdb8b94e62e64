/*
 * Reads the printer's serial number: it sends ESC {QST:SN} and keeps the identifier found in the
 * reply in _value for the identification passed in as Origin.
 */
using System;
using System.Text.RegularExpressions;

using Quabedor.Shared.Identification;

namespace  Quabedor.AlnoVik.ESCP1230
{
    public class IdQuery : Query
    {
        private IIdentification _origin;

		public IdQuery(IIdentification origin)
			: base()
		{
			_origin = origin;
		}		

        public override string Command
        {
            get { return "\x1B{QST:SN}\n";   }
        }

        public override bool Parse(string data)
        {
            string tmp = data.Replace("\r\n", "");

            // Captures letters, digits, underscores and hyphens after QST:SN:, e.g.
            // {QST:SN:AB-123} gives AB-123, with the closing brace ending the capture.
            Regex regex = new Regex("QST:SN:(?<sn>[\\w-]+)");

            Match mt = regex.Match(tmp);

            if (mt.Success)
            {
                _value = mt.Groups["sn"].Value;

                return true;
            }


            return false;
        }

        public override IIdentification Origin
        {
            get { return _origin; }
        }

		// Timeout = Timoeut base value + 2000

		public override int TimeOut
		{
			get
			{
				return base.TimeOut + 2000;
			}
		}

    }
}
