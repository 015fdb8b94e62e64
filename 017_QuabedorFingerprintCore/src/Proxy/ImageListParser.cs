/*
 * Turns a printer image listing into image names. Every run of three spaces becomes a line break,
 * the text is split on CRLF, and each trimmed piece yields its first run of word characters,
 * spaces, dots and hyphens. Summary pieces ending in "bytes free" or "bytes used" are dropped.
 */
using System.Text.RegularExpressions;
using System.Collections;

using Quabedor.Fingerprint.Core.Configuration.Resource;

namespace Quabedor.Fingerprint.Core.Proxy
{
	/// <summary>
	/// Summary description for ImageListParser.
	/// </summary>
	public class ImageListParser
	{
		public struct ImageItem
		{
			public readonly string Name;

			internal ImageItem(string name)
			{
				Name = name;
			}
		}
		
		private ImageItem[] _items = null;

		public ImageListParser(string expression)
		{
			_items = Parse(expression);
		}

		public ImageItem[] ItemArray
		{
			get
			{
				return _items;
			}
		}

		public static ImageItem[] Parse(string expression)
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
				// A character outside the class, such as '(', ends the match, so only the text
				// before it is kept. A piece shorter than two characters yields nothing.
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
					items.Add(new ImageItem(text));
				}

			}

			return (ImageItem[])items.ToArray(typeof(ImageItem));
		}

	}
}
