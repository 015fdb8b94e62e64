/*
 * Checks the model by sending PRINT VERSION$(1) and looking for PB42 in the reply; on success the
 * matched text becomes the value.
 */
using System.Text.RegularExpressions;
using Quabedor.Shared.Identification;

namespace Quabedor.PB42X.ESCP513
{
	public class ModelQuery : Query 
	{
        private IIdentification _origin;
        public ModelQuery(IIdentification origin)
		{
            _origin = origin;
		}

		#region implementation of Query
		/// <summary>
		/// queries for the model name
		/// </summary>
		public override string Command
		{
			get
			{
                return string.Format("\nPRINT VERSION$(1)\n");
			}
		}

		/// <summary>
		/// parse for the model name PB42
		/// </summary>
		public override bool Parse(string data)
		{
			string responseData = data.Replace("\r\n","");

			Regex regex = new Regex( "(?:PB42)" );
			Match m = regex.Match(responseData);

			if (m.Success)
			{
				// The match is always the literal PB42, so a reply such as "PB42X" still stores
				// "PB42".
				_value = m.Value;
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
