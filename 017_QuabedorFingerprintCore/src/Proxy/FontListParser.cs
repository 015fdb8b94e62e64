/*
 * Turns a printer font listing into font names. Every run of three spaces becomes a line break,
 * the text is split on CRLF, and each trimmed piece yields its first run of word characters,
 * spaces, dots and hyphens at least two characters long. Pieces ending in "bytes free" or "bytes
 * used" are dropped.
 */
using System.Text.RegularExpressions;
using System.Collections;

using Quabedor.Fingerprint.Core.Configuration.Resource;

namespace Quabedor.Fingerprint.Core.Proxy
{
	/// <summary>
	/// Summary description for FontListParser.
	/// </summary>
	public class FontListParser
	{
		public struct FontItem
		{
			public readonly string Name;

			internal FontItem(string name)
			{
				Name = name;
			}
		}
		
		private FontItem[] _items = null;

		public FontListParser(string listing)
		{
			_items = Parse(listing);
		}

		public FontItem[] ItemArray
		{
			get
			{
				return _items;
			}
		}


		public static FontItem[] Parse(string expression)
		{
			ArrayList items = new ArrayList();


			string pattern = "   ";

// Replace the matched text in the InputText using the replacement pattern
string replacement = "\r\n";
 string modifiedListing = Regex.Replace( expression, pattern, replacement );
 
 string pattern1 = "\r\n";
 
 // Split the text using the specified regular expression. 
 // Results are output to a string array.
 string[] substrings1 = Regex.Split(modifiedListing, pattern1);		

			foreach(string str in substrings1)
			{
				// Example: "Font A.ttf   Font-B.ttf\r\n1024 bytes free" gives "Font A.ttf" and
				// "Font-B.ttf". The third piece matches the pattern but is skipped below.
				Match m = Regex.Match(str.Trim(), @"\w[\w \.\-]+");

				if (m.Success)
				{
					string text = m.Value;

					// check if flagged to not add
					if (	(m.Value.EndsWith("bytes free")) || 
							(m.Value.EndsWith("bytes used"))
					   )
					{
						continue;
					}
					items.Add(new FontItem(text));
				}

			}


			return (FontItem[])items.ToArray(typeof(FontItem));
		}

	}
}
