/*
 * Sends version and echo queries to a printer and checks the replies. FirmwareQuery stores the
 * Fingerprint version it finds in the reply. HelloFPQuery reports success only when the echoed
 * marker comes back. Both return the origin passed to their constructor, or null if the
 * parameterless constructor was used.
 */
using System;
using System.Text.RegularExpressions;

using Quabedor.Shared.Identification;

namespace Quabedor.Delta.FP1010.Device {
	public class FirmwareQuery : Query {
		private IIdentification _origin;

		public FirmwareQuery() : base() { }
		public FirmwareQuery(IIdentification origin) {
			_origin = origin;
		}

		#region Query
		public override string Command { get { return string.Format("\nPRINT VERSION$(0)\n"); } }
		/// <summary>
		/// Line breaks are removed first. The regex accepts two to four dot-separated numbers, so
		/// "Fingerprint10.1" is stored as "Fingerprint 10.1".
		/// </summary>
		public override bool Parse(string data) {
			string s = data.Replace("\r\n", "");
			Regex rx = new Regex(@"Fingerprint\s*(\d+\.\d+(?:\.\d+){0,2})");
			Match mch = rx.Match(s);
			if (mch.Success) {
				_value = "Fingerprint " + mch.Groups[1].Value;
				return true;
			}
			return false;
		}
		public override IIdentification Origin { get { return _origin; } }
		#endregion
	}

	public class HelloFPQuery : HelloQuery {
		private IIdentification _origin;

		public HelloFPQuery() : base() { }
		public HelloFPQuery(IIdentification origin) {
			_origin = origin;
		}

		#region Query
		public override string Command { get { return string.Format("\nIMMEDIATEON:?{0}\n", GetHello()); } }
		private string GetHello() {
			return @"chr$(104) + chr$(101) + chr$(108) + chr$(108) + chr$(111) + chr$(70) + chr$(80)";
		}
		public override bool Parse(string data) {
			// The base result is ignored, and success then depends only on "helloFP" appearing in
			// the joined reply.
			base.Parse(data);
			string s = data.Replace("\r\n", "");
			Regex rx = new Regex("helloFP");
			Match mch = rx.Match(s);
			if (mch.Success) {
				_success = true;
				return true;
			}
			return false;
		}
		public override IIdentification Origin { get { return _origin; } }
		#endregion
	}
}
