using System;
using System.Text.RegularExpressions;

using Quabedor.Shared.Identification;

namespace Quabedor.Delta.FP1010.Device
{
	/// <summary>
	/// Reads the serial number from the device's reply. A value is stored only when Parse finds a
	/// match.
	/// </summary>
	public class IdQuery : Quabedor.Shared.Identification.Query
	{
		private IIdentification _origin;

		/// <summary>
		/// Default initializes a new instance of the <see cref="IdQuery"/> class.
		/// </summary>
		public IdQuery()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IdQuery"/> class.
		/// </summary>
		/// <param name='origin'>
		/// Origin.
		/// </param>
		public IdQuery(IIdentification origin)
		{
			this._origin = origin;
		}

		/// <returns>
		/// The command.
		/// </returns>
		public override string Command {
			get {
				return string.Format( "run\"lsdev\"\n", true );
			}
		}

		/// <returns>
		/// The parse.
		/// </returns>
		/// <param name='data'>
		/// Data.
		/// </param>
		public override bool Parse( string data )
		{
			// Only CRLF pairs are removed, which joins a reply split over lines; a lone "\r" or
			// "\n" stays in the text.
			string clearedData = data.Replace( "\r\n", "" );
			
			//"CPU 0 G1010GOC-HCL049J72024341 257"
			//\w is the same as [a-zA-Z0-9_]
			Regex regex = new Regex( @"CPU [\d-]+ (?<sn>[\w-]+)" );
			// The first match wins. The serial starts after "CPU" and a field of digits and
			// hyphens, and ends at the first character that is not a letter, digit, "_" or "-".
			Match m = regex.Match( clearedData );
			
			if ( m.Success ) {
				this._value = m.Groups[ "sn" ].Value;
				return true;
			}
			
			return false;
		}

		/// <returns>
		/// The origin.
		/// </returns>
		public override IIdentification Origin {
			get {
				return this._origin;
			}
		}
	}
	
}
