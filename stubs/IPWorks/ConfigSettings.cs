// Stand-in for nsoftware IPWorks, written from this project's callers (not from the vendor's
// code or documents). Keeps the "Name=Value" settings that callers pass to Config().
using System;
using System.Collections.Generic;

namespace nsoftware.IPWorks
{
	internal sealed class ConfigSettings
	{
		readonly Dictionary<string, string> _values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>"Name=Value" stores the value and returns ""; "Name" alone returns the stored value.</summary>
		public string Apply(string setting)
		{
			if (setting == null)
				return "";
			int eq = setting.IndexOf('=');
			if (eq < 0)
			{
				string v;
				return _values.TryGetValue(setting.Trim(), out v) ? v : "";
			}
			_values[setting.Substring(0, eq).Trim()] = setting.Substring(eq + 1).Trim();
			return "";
		}

		public string Get(string name)
		{
			string v;
			return _values.TryGetValue(name, out v) ? v : null;
		}

		public bool GetBool(string name)
		{
			string v = Get(name);
			if (string.IsNullOrEmpty(v))
				return false;
			return v == "1" || v.Equals("true", StringComparison.OrdinalIgnoreCase) || v.Equals("yes", StringComparison.OrdinalIgnoreCase);
		}

		public int GetInt(string name, int fallback)
		{
			int n;
			return int.TryParse(Get(name), out n) ? n : fallback;
		}
	}
}
