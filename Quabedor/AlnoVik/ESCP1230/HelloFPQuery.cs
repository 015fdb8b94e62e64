/*
 * Sends an IMMEDIATEON request and counts the reply as a successful hello only when it contains
 * helloFP; base.Parse sees the raw data first.
 */
using System;
using System.Text.RegularExpressions;

using Quabedor.Shared.Identification;

namespace Quabedor.AlnoVik.ESCP1230
{
	public class HelloFPQuery : HelloQuery 
	{
        private IIdentification _origin;

		public HelloFPQuery(IIdentification origin)
			: base()
		{
			_origin = origin;

		}

		public override string Command
		{
			get { return "\nIMMEDIATEON:?"+GetHello()+"\n";   }
		}

		private string GetHello()
		{
			// Returned as fixed text and inserted literally into the command line.
			return "chr$(104) + chr$(101) + chr$(108) + chr$(108) + chr$(111) + chr$(70) + chr$(80)";
		}

		public override bool Parse(string data)
		{
			base.Parse(data);
			
			string tmp = data.Replace("\r\n", "");

			Regex regex = new Regex("helloFP");

			Match mt = regex.Match(tmp);

			if (mt.Success)
			{
				// _success is set only on a match; without one it keeps whatever base.Parse left.
				_success=true;
				return true;
			}
			return false;
		}

		public override IIdentification Origin
		{
			get { return _origin; }
		}

		// Timeout = Timeout base value + 2000

		public override int TimeOut
		{
			get
			{
				return base.TimeOut + 2000;
			}
		}

	}
}
