/*
 * Asks a Fingerprint printer for its firmware version and turns the reply into a normalized
 * "Fingerprint" plus version string kept in _value.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Shared.Identification;

namespace Quabedor.Fensanor.FP860.Device
{
	/// <summary>
	/// Summary description for FirmwareQuery.
	/// </summary>
	public class FirmwareQuery : Query
	{
		private IIdentification _origin;

		public FirmwareQuery(IIdentification origin)
		{
			_origin = origin;
		}

		#region Query Implementation

		public override string Command
		{
			get
			{
				return String.Format("\nPRINT VERSION$(0)\n");
			}
		}

		/// <summary>
		/// Only CRLF pairs are removed, but \s* still accepts any whitespace or none after the
		/// word. The version needs two to four dotted numbers; a reply of "Fingerprint10.2" gives
		/// "Fingerprint 10.2".
		/// </summary>
		public override bool Parse(string data)
		{
			string clean = data.Replace("\r\n",""); // remove all return carriage
			//Print version$(0) outputs Fingerprint X.XX.XX
			Regex re = new Regex(@"Fingerprint\s*(\d+\.\d+(?:\.\d+){0,2})");
			Match m = re.Match(clean);
			if(m.Success)
			{
				_value = "Fingerprint "+m.Groups[1].Value;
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
