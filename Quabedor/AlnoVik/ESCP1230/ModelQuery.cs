/*
 * Identifies the printer model from its reply to ESC {IR?} and keeps the model text in _value for
 * the identification returned as Origin.
 */
using System;
using System.Text.RegularExpressions;

using Quabedor.Shared.Identification;

namespace  Quabedor.AlnoVik.ESCP1230
{

    public class  ModelQuery : Query
    {
        private IIdentification _origin;

		public ModelQuery(IIdentification origin)
			: base()
        {
            _origin = origin;
        }		

        public override string Command
        {
            get { return "\n\x1B{IR?}\n";   }
        }

        public override bool Parse(string data)
        {
            string tmp = data.Replace("\r\n", "");
            // Takes the leftmost PB21, PB22, PB31 or PB32 anywhere in the reply, with no word
            // boundaries; e.g. a reply containing PB32 gives PB32, and a reply with none of them
            // makes Parse return false.
            Regex regex = new Regex("(?:PB(21|22|31|32))");

            Match mt = regex.Match(tmp);

            if (mt.Success)
            {
                _value = mt.Value;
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
