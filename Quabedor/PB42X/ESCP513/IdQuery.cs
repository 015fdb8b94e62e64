/*
 * Reads the serial number by running lsdev on the printer and taking one token from its output;
 * Origin returns the identification passed in.
 */
using System.Text.RegularExpressions;
using Quabedor.Shared.Identification;

namespace Quabedor.PB42X.ESCP513
{
	public class IdQuery : Query
	{
        private IIdentification _origin;

        public IdQuery(IIdentification origin)
		{
            _origin = origin;
		}

		#region implementation of Query

		/// <summary>
		/// queries for the serialnumber
		/// </summary>
		public override string Command
		{
			get
			{
                return string.Format("run\"lsdev\"\n");
			}
		}

		public override bool Parse(string data)
		{
			// Only CR LF pairs are removed, so lone line feeds stay in the text that is searched.
			string responseData = data.Replace("\r\n", "");

			// Takes the second word-or-hyphen token after "CPU", so "CPU ABC-1 S123" yields
			// "S123".
			Regex regex = new Regex(@"CPU [\w-]+ (?<sn>[\w-]+)");
			Match m = regex.Match(responseData);

			if (m.Success)
			{
				_value = m.Groups["sn"].Value;
				return true;
			}
			return false;
		}
		#endregion

        public override IIdentification Origin
        {
            get { return _origin; }
        }
	}
}
