/*
 * Asks the printer for its firmware version and stores a display string built from the reply in
 * _value; Origin returns the identification given to the constructor.
 */
using System;
using System.Text.RegularExpressions;

using Quabedor.Shared.Identification;

namespace  Quabedor.AlnoVik.ESCP1230
{

    public class  FirmwareQuery : Query
    {
        private IIdentification _origin;

		public FirmwareQuery(IIdentification origin)
			: base()
        {
            _origin = origin;
        }		

        public override string Command
        {
            get { return "\n\x1B{QST:VR}\n";   }
        }

        public override bool Parse(string data)
        {
            // CRLF pairs are removed first so a reply broken across lines still matches.
            string tmp = data.Replace("\r\n", "");

            // E.g. {QST:VR:x (FW 1.2.3 b)} gives vers 1.2.3 b and the value ESC/P 1.2.3 b; a
            // version without a dot does not match, and Parse returns false.
            Regex regex = new Regex("{QST:VR:.*\\(\\w+\\s+(?<vers>\\d+(\\.\\d+)+.*)\\)");

            Match mt = regex.Match(tmp);

            if (mt.Success)
            {
                _value = "ESC/P " + mt.Groups["vers"].Value;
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
