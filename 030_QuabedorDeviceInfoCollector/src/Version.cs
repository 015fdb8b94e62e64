/*
 * Parses a version string into up to four integer components, major, minor, revision and build,
 * and compares them. Spaces count as dots and parts beyond the fourth are ignored. A part that
 * contains any non-digit character, is empty or overflows becomes 0, e.g. "3.2a.7" gives 3, 0, 7,
 * 0. VersionString keeps the text exactly as given and re-parses on set, and the parameterless
 * constructor leaves every component 0.
 */
using System;

namespace Quabedor.DeviceInfoCollector
{
	/// <summary>
	/// Summary description for Version.
	/// </summary>
	public class Version
	{
		private int _major = 0;
		private int _minor = 0;
		private int _revision = 0;
		private int _build = 0;
		private string _versionString = "0.0.0.0";

		public Version()
		{
		}

		public Version(string versionstring)
		{
			_versionString = versionstring;
			CreateVersionInfo();
		}

		/// <summary>
		/// Compares component by component from major to build, and equal versions count as greater
		/// or equal, e.g. 3.10 against 3.9 is true.
		/// </summary>
		public bool IsGreaterOrEqual(Version version)
		{
			bool res = false;
			if (_major == version.Major)
			{
				if (_minor == version.Minor)
				{
					if (_revision == version.Revision)
					{
						if (_build >= version.Build)
						{
							res = true;
						}
					}
					else if (_revision > version.Revision)
					{
						res = true;
					}
				}
				else if (_minor > version.Minor)
				{
					res = true;
				}
			}
			else if (_major > version.Major)
			{
				res = true;
			}
			return res;
		}

		/// <summary>
		/// Only the components are compared, so "3.02" and "3.2" are equal even though their
		/// VersionString differs.
		/// </summary>
		public bool IsEqual(Version version)
		{
			bool res = false;
			if (_major == version.Major &&
				_minor == version.Minor &&
				_revision == version.Revision &&
				_build == version.Build
				)
			{
				res = true;
			}
			return res;
		}

		private void CreateVersionInfo()
		{
			// A null version string throws here.
			string[] numbers = _versionString.Replace(" ", ".").Split('.');
			_minor = 0;
			_revision = 0;
			_build = 0;
			_major = StringToInt(numbers[0]);
			if (numbers.GetUpperBound(0) > 0)
				_minor = StringToInt(numbers[1]);
			if (numbers.GetUpperBound(0) > 1)
				_revision = StringToInt(numbers[2]);
			if (numbers.GetUpperBound(0) > 2)
				_build = StringToInt(numbers[3]);

		}

		/// <summary>
		/// Every character is parsed on its own, so a sign or letter throws inside StringToNumber
		/// and the whole part becomes 0.
		/// </summary>
		private int StringToInt(string number)
		{
			string result = "";
			try
			{
				for (int i = 0; i < number.Length; i++)
				{
					result += StringToNumber(number.Substring(i, 1));
				}
				return Int32.Parse(result);
			}
			catch
			{
				result = "0";
				return Int32.Parse(result);
			}
		}

		/// <summary>
		/// A non-digit character makes Int32.Parse throw, and StringToInt catches that.
		/// </summary>
		private string StringToNumber(string number)
		{
			int ret = 0;
			try
			{
				ret = Int32.Parse(number);
			}
			catch
			{
				throw;
			}
			return ret.ToString();
		}

		public string VersionString
		{
			get { return _versionString; }
			set
			{
				_versionString = value;
				CreateVersionInfo();
			}
		}

		public int Major
		{
			get { return _major; }
		}

		public int Minor
		{
			get { return _minor; }
		}

		public int Revision
		{
			get { return _revision; }
		}

		public int Build
		{
			get { return _build; }
		}
	}
}
