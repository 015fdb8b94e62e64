/*
 * Checks that the connected device runs Fingerprint by asking it to echo back a marker string, and
 * records success when the reply contains it.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Shared.Identification;

namespace Quabedor.Fensanor.FP860.Device
{
	/// <summary>
	/// Summary description for HelloFPQuery.
	/// </summary>
	public class HelloFPQuery: HelloQuery
	{
		private IIdentification _origin;
		
		public HelloFPQuery(IIdentification origin)
		{
			_origin = origin;
		}

		#region Query Implementation

		public override string Command
		{
			get
			{
				// The echo text is built from the chr$ expression returned by GetHello rather than
				// written as a literal.
				return String.Format("\nIMMEDIATEON:?{0}\n", GetHello());
			}
		}

		private string GetHello()
		{
			return "chr$(104) + chr$(101) + chr$(108) + chr$(108) + chr$(111) + chr$(70) + chr$(80)"; // helloFP
		}

		/// <summary>
		/// base.Parse runs first on the raw reply. Only finding the literal "helloFP" after CRLF
		/// removal sets _success; a failed match leaves _success as it was.
		/// </summary>
		public override bool Parse(string data)
		{
			base.Parse(data);
			string clean = data.Replace("\r\n",""); // remove all return carriage

			Regex re = new Regex("helloFP");
			Match m = re.Match(clean);
			if(m.Success)
			{
				_success = true;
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

		#endregion // Query Implementation
	}
}
