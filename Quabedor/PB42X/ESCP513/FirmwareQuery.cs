/*
 * Asks the printer for its firmware version and turns the reply into a display string: Command
 * sends a newline-framed PRINT VERSION$(0), Parse searches the reply, and Origin returns the
 * identification given at construction.
 */
using System.Text.RegularExpressions;
using Quabedor.Shared.Identification;

namespace Quabedor.PB42X.ESCP513
{
    public class FirmwareQuery : Query 
	{
        private IIdentification _origin;

		public FirmwareQuery(IIdentification origin)
		{
            _origin = origin;
		}

		#region implementation of Query

		public override string Command
		{
            get
            {
                return string.Format("\nPRINT VERSION$(0)\n");
            }
		}


		/// <summary>
		/// queries for the firmware version
		/// </summary>
		public override bool Parse(string data)
		{
			string responseData = data.Replace("\r\n","");

			// Needs "FP", optional whitespace, then two to four dot-separated numbers; a reply
			// holding "FP 10.1.2" stores "Fingerprint 10.1.2".
			Regex regex = new Regex( @"FP\s*(\d+\.\d+(?:\.\d+){0,2})" );
			Match m = regex.Match(responseData);

			if (m.Success)
			{
                _value = "Fingerprint " +  m.Groups[1].Value;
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
