/*
 * Builds a command that wraps the GetHello expression, and treats a reply holding 'helloFP' as a
 * success.
 */
using System;

using Quabedor.Shared;
using Quabedor.Shared.Identification;
using System.Text.RegularExpressions;

namespace Quabedor.DeviceInfoCollector.Fingerprint
{
	public class HelloFPQuery : HelloQuery
	{
		IIdentification _origin = null;
		public HelloFPQuery()
		{
		}



		#region HelloQuery Members

		public override string Command
		{
			get
			{
				return string.Format("\nIMMEDIATEON:?{0}\n", GetHello());
			}
		}
		private string GetHello()
		{
			return "chr$(104) + chr$(101) + chr$(108) + chr$(108) + chr$(111) + chr$(70) + chr$(80)";
		}
		public override bool Parse(string data)
		{
			// Dropping CRLF pairs rejoins a split reply, so 'hello\r\nFP' still matches; null data
			// throws here.
			string _data = data.Replace("\r\n","");

			Regex reg = new Regex("helloFP");
			Match mat = reg.Match(_data);
			if(mat.Success)
			{
				_success = true;
				return true;
			}
			// A failed match leaves _success unchanged.
			return false;
		}

		public override IIdentification Origin
		{
			get
			{
				return _origin;
			}
		}


		#endregion
	}
}
