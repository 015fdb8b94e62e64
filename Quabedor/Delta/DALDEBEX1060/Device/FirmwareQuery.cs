using System;
using Quabedor.Shared.Identification;
using System.Text.RegularExpressions;

namespace Quabedor.Delta.DALDEBEX1060.Device
{
	/// <summary>
	/// Summary description for FirmwareQuery.
	/// </summary>
	public class FirmwareQuery : Query
	{
        private IIdentification _origin;

		public FirmwareQuery() { }
		public FirmwareQuery(IIdentification origin) 
		{
			_origin=origin;
		}
		
		#region override Query
        public override string Command
		{
			get{ return string.Format("\nPRINT VERSION$(0)\n"); }
		}

		public override bool Parse(string data)
		{
			// Only CRLF pairs are removed, which joins the lines before matching. A lone LF is
			// kept.
			string s=data.Replace("\r\n", "");
			// Takes two to four dot-separated numbers and normalises the spacing, e.g.
			// "DaldeBex10.6.1" becomes "DaldeBex 10.6.1".
			Regex regEx=new Regex(@"DaldeBex\s*(\d+\.\d+(?:\.\d+){0,2})");
			Match match=regEx.Match(s);
			
			if (match.Success)
			{
				_value="DaldeBex " + match.Groups[1].Value;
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
