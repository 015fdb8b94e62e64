using System;
using System.Text.RegularExpressions;

using Quabedor.Shared.Identification;

namespace Quabedor.Delta.FP1010.Device
{
	public class ModelQuery : Quabedor.Shared.Identification.Query
	{
		private IIdentification _origin;

		/// <summary>
		/// Default initializes a new instance of the <see cref="ModelQuery"/> class.
		/// </summary>
		public ModelQuery()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ModelQuery"/> class.
		/// </summary>
		/// <param name='origin'>
		/// Origin.
		/// </param>
		public ModelQuery(IIdentification origin)
		{
			this._origin = origin;
		}

		/// <returns>
		/// The command.
		/// </returns>
		public override string Command {
			get {
				return string.Format( "\nPRINT VERSION$(1)\n", true );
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
			// Same CRLF removal as IdQuery, so a model name split across lines still matches.
			string clearedData = data.Replace( "\r\n", "" );
			
			//"EasyCoder PD42"
			Regex regex = new Regex( @"(?:PD42)" );
			// The match is case-sensitive, and the stored value is just "PD42" without the
			// surrounding text. With no match the value stays as it was and Parse returns false.
			Match m = regex.Match( clearedData );
			
			if ( m.Success ) {
				this._value = m.Value;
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
