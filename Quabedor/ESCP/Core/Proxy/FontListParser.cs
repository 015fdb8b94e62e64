/*
 * Turns a font listing reply into Font resources. The listing marker, '}' and line breaks are
 * stripped and the text is split on ';'. Each entry that matches the field pattern becomes a Font,
 * RESIDENT when its L field is R and INSTALLED otherwise. Entries that fail to match or parse are
 * dropped without error.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using Quabedor.ESCP.Core.Configuration.Resource;

namespace Quabedor.ESCP.Core.Proxy
{
	/// <summary>
	/// Summary description for FontListParser.
	/// </summary>
	public class FontListParser
	{
		public FontListParser(string listing)
		{}

		public static ArrayList Parse(string expression)
		{
			ArrayList list = new ArrayList();
			string data = expression.Replace("{FN!", "").Replace("}","").Replace("\r\n","").Replace("\r","").Replace("\n","");
			string[] items = Regex.Split(data, ";");
			// Empty text gives an empty list, even though Split still returns one empty item for
			// it.
			if (data.Length != 0)
			{
				foreach (string item in items)
					try
					{
						Match match = Regex.Match(item, "N5:(?<name>.+),N1:(?<charName>.)\\((?<charNum>\\w+)\\),L:(?<resident>[D|R]),UV:(?<version>\\d),UD:(?<date>\\d\\d/\\d\\d/\\d\\d),US:(?<description>.*)");
						if (match.Success)
						{	
							// The character number is read as hex, so "(41)" gives 'A'; a value
							// that is not hex throws, and the catch below skips the entry.
							char charNum = (char)Int32.Parse(match.Groups["charNum"].ToString(), System.Globalization.NumberStyles.HexNumber);

							if (match.Groups["resident"].ToString().Equals("R"))
								list.Add(new Font(match.Groups["name"].ToString(),
									charNum,
									match.Groups["description"].ToString(),
									"",
									ResourceBase.ResourceState.RESIDENT));
							else
								list.Add(new Font(match.Groups["name"].ToString(),
									charNum,
									match.Groups["description"].ToString(),
									"",
									ResourceBase.ResourceState.INSTALLED));
						}
					}
					catch {}
			}
			return list;
		}
	}
}
