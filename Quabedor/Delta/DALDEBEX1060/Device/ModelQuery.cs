/*
 * Asks the device for VERSION$(1) and accepts the reply only if it contains "PD42". On success the
 * stored value is always exactly "PD42". Any other model text makes the query fail.
 */
using System;
using Quabedor.Shared.Identification;
using System.Text.RegularExpressions;

namespace Quabedor.Delta.DALDEBEX1060.Device
{
	/// <summary>
	/// Summary description for ModelQuery.
	/// </summary>
	public class ModelQuery : Query
	{
        private IIdentification _origin;

		public ModelQuery() { }

		public ModelQuery(IIdentification origin)
		{
			_origin=origin;
		}
		#region override Query
		
		public override string Command
		{
			get{ return string.Format("\nPRINT VERSION$(1)\n"); }
		}

		public override bool Parse(string data)
		{
			string s=data.Replace("\r\n", "");
			// The non-capturing group just wraps a literal, so match.Value is always "PD42".
			Regex regEx=new Regex("(?:PD42)");
			Match match=regEx.Match(s);
			
			if (match.Success)
			{
				_value=match.Value;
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
