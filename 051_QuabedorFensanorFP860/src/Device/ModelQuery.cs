/*
 * Asks the printer for its model string and keeps the first recognized model name in _value.
 */
using System;
using System.Text.RegularExpressions;
using Quabedor.Shared.Identification;

namespace Quabedor.Fensanor.FP860.Device
{
	/// <summary>
	/// Summary description for ModelQuery.
	/// </summary>
	public class ModelQuery : Query
	{
		private IIdentification _origin;

		public ModelQuery(IIdentification origin)
		{
			_origin = origin;
		}

		#region Query Implementation

		public override string Command
		{
			get
			{
				return String.Format("\nPRINT VERSION$(1)\n");
			}
		}

		public override bool Parse(string data)
		{
			string clean = data.Replace("\r\n",""); // remove all return carriage
			// Only these five model names are recognized; any other reply returns false and leaves
			// _value untouched. A reply containing "PX6i" stores exactly "PX6i".
			Regex re = new Regex(@"(?:PF2i)|(?:PF4i)|(?:PM4i)|(?:PX4i)|(?:PX6i)");
			Match m = re.Match(clean);
			if(m.Success)
			{
				_value = m.Value;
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
