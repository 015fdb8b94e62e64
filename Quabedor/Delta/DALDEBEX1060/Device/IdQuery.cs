/*
 * Asks the device to run "lsdev" and takes the serial-like token after the CPU entry. For example,
 * "CPU 12-3 X9-7" yields "X9-7".
 */
using System;
using Quabedor.Shared.Identification;
using System.Text.RegularExpressions;

namespace Quabedor.Delta.DALDEBEX1060.Device
{
	/// <summary>
	/// Summary description for IdQuery.
	/// </summary>
	public class IdQuery : Query
	{
        private IIdentification _origin;

		public IdQuery() { }
		public IdQuery(IIdentification origin) 
		{
			_origin=origin;
		}
		
		#region override Query

		public override string Command
		{
			get{ return string.Format("run\"lsdev\"\n"); }
		}

		public override bool Parse(string data)
		{
			string s=data.Replace("\r\n", "");
			// Line breaks are removed first, so the CPU entry may span lines. Only the first match
			// is used.
			Regex regEx=new Regex(@"CPU [\d-]+ (?<sn>[\w-]+)");
			Match match=regEx.Match(s);
			
			if (match.Success)
			{
				_value=match.Groups["sn"].Value;
				return true;
			}

			return false;
		}

        public override IIdentification Origin
        {
            get { return _origin; }
        }


		#endregion
	}
}
