/*
 * Gets the device serial number by running the lsdev program and picking the token that follows
 * the CPU entry in its output.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Shared.Identification;

namespace Quabedor.Fensanor.FP860.Device
{
	/// <summary>
	/// Summary description for IdQuery.
	/// !NO! Intelligent!
	/// </summary>
	public class IdQuery : Query
	{
		private IIdentification _origin;
		
		public IdQuery(IIdentification origin)
		{
			_origin = origin;
		}

		#region Query Implementation

		public override string Command
		{
			get
			{
				return String.Format("run\"lsdev\"\n");
			}
		}

		public override bool Parse(string data)
		{
			string clean = data.Replace("\r\n",""); // remove all return carriage

			// Needs "CPU", a space, a run of digits and dashes, then a space; the next
			// word-and-dash run is the serial. For example, "CPU 12-3 AB-99" yields "AB-99".
			Regex re = new Regex("CPU [\\d-]+ (?<sn>[\\w-]+)");
			Match m = re.Match(clean);
			if(m.Success)
			{
				_value = m.Groups["sn"].Value;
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

		#endregion // QUery Implementation
	}
}
