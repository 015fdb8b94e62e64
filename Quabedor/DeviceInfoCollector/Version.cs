/*
 * Parses a version string of up to four dot- or space-separated parts into Major, Minor, Revision
 * and Build, and compares two versions part by part. AliasFactory uses IsGreaterOrEqual to pick
 * the nearest installed firmware that is not above a requested one. Parsing happens in the
 * constructor and again whenever VersionString is set.
 */
using System;

namespace Quabedor.DeviceInfoCollector
{

	/// <summary>
	/// Verwaltet die Versionsinformation zum Vergleich von Versionen
	/// </summary>
	public class Version
	{
		/// <summary>
		/// With these defaults, new Version() is at or below every parsed version, because parsing
		/// never yields a negative part.
		/// </summary>
		private string _versionString = "0.0.0.0";
		private int _major = 0;
		private int _minor = 0;
		private int _revision = 0;
		private int _build = 0;

		/// <summary>
		/// Initialisiert ein neues Versions-Objekt
		/// </summary>
		public Version()
		{
		}


		/// <summary>
		///  Initialisiert ein neues Versions-Objekt anhand eines Format-Strings ("Major.Minor.Revision.Build")
		/// </summary>
		public Version(string versionstring)
		{
			_versionString = versionstring;
			CreateVersionInfo();
		}


		/// <summary>
		/// Ermittelt, ob die Version größer oder gleich ist als referenziert
		/// </summary>
		/// <param name="version">Referenzierte Versionsinformation</param>
		/// <returns>True, falls die Version größer oder gleich ist</returns>
		public bool IsGreaterOrEqual(Version version)
		{
			bool returnvalue = false;

			if (this.Major == version.Major)
			{
				if (this.Minor == version.Minor)
				{
					if (this.Revision == version.Revision)
					{
						if (this.Build >= version.Build)
						{
							returnvalue = true;
						}
					}
					else if (this.Revision > version.Revision)
					{
						returnvalue = true;
					}
				}
				else if (this.Minor > version.Minor)
				{
					returnvalue = true;
				}
			}
			else if (this.Major > version.Major)
			{
				returnvalue = true;
			}

			return returnvalue;
		}


		/// <summary>
		/// Ermittelt, ob die Version gleich ist als referenziert
		/// </summary>
		/// <param name="version">Referenzierte Versionsinformation</param>
		/// <returns>True, falls die Version gleich ist</returns>
		public bool IsEqual(Version version)
		{
			// True only when all four parts are equal.
			bool returnvalue = false;

			if (this.Major == version.Major
				&& this.Minor == version.Minor
				&& this.Revision == version.Revision
				&& this.Build == version.Build
				)
			{
				returnvalue = true;
			}

			return returnvalue;
		}


		private void CreateVersionInfo()
		{
			//versionstring should be in the form:
			//=====================================
			// 0.0.0.0
	        // 0 0 0 0 
			//=====================================

			string trimversion = _versionString.Replace(" ", ".");
			string[] versionparts = trimversion.Split('.');

			_minor = 0;
			_revision = 0;
			_build = 0;
			_major = StringToInt(versionparts[0]);
			if (versionparts.GetUpperBound(0) > 0)
				_minor = StringToInt(versionparts[1]);
			if (versionparts.GetUpperBound(0) > 1)
				_revision = StringToInt(versionparts[2]);
			if (versionparts.GetUpperBound(0) > 2)
				_build = StringToInt(versionparts[3]);
		}

		/// <summary>
		/// Parses each character separately, so leading zeros vanish ("0001" gives 1). Any
		/// non-digit, such as the 'v' in "v7", makes the whole part 0. An empty part or a value
		/// beyond int range also gives 0.
		/// </summary>
		private int StringToInt(string number)
		{
			string returnnumber = "";

			try
			{
				for (int i = 0; i < number.Length; i++)
				{
					returnnumber += StringToNumber(number.Substring(i, 1));
				}
				return int.Parse(returnnumber);
			}
			catch
			{
				returnnumber = "0";
				return int.Parse(returnnumber);
			}
		}

		private string StringToNumber(string number)
		{
			int temp = 0;
			try
			{
				// Throws for anything but a single digit; StringToInt catches this and uses 0.
				temp = int.Parse(number);
			}
			catch
			{
				throw;
			}
			return temp.ToString();
		}



		/// <summary>
		/// Bezeichnet die Versionsinformation im Format "Major.Minor.Revision.Build"
		/// </summary>
		public string VersionString
		{
			get
			{
				return _versionString;
			}
			// Setting re-parses at once; missing parts become 0, the same as on
			// construction.
			set
			{
				_versionString = value;
				CreateVersionInfo();
			}
		}

		/// <summary>
		/// Gibt den Major-Anteil der Version wieder
		/// </summary>
		public int Major
		{
			get
			{
				return _major;
			}
		}

		/// <summary>
		/// Gibt den Minor-Anteil der Version wieder
		/// </summary>
		public int Minor
		{
			get
			{
				return _minor;
			}
		}

		/// <summary>
		/// Gibt den Revision-Anteil der Version wieder
		/// </summary>
		public int Revision
		{
			get
			{
				return _revision;
			}
		}

		/// <summary>
		/// Gibt den Build-Anteil der Version wieder
		/// </summary>
		public int Build
		{
			get
			{
				return _build;
			}
		}

	}
}
