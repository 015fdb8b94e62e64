/*
 * Splits an image listing into ImageItem names. Each run of three spaces becomes a CRLF before the
 * text is split on CRLF. From each trimmed line the first run that starts with a word character
 * and continues with word characters, spaces, dots or hyphens becomes a name. Lines ending in
 * "bytes free" or "bytes used" are skipped.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections;

namespace Quabedor.Fingerprint.Core.Proxy
{
	public class ImageListParser
	{
		private ImageItem[] _items;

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
			ArrayList lists = new ArrayList();
			string replacement = Regex.Replace(expression, @"   ", "\r\n");
			string[] lines = Regex.Split(replacement, @"\r\n");
			foreach (string line in lines)
			{
				// Needs at least two characters, so "a" gives no item, and "logo.pcx*" yields
				// "logo.pcx".
				Match match = Regex.Match(line.Trim(), @"\w[\w \.\-]+");
				if(match.Success)
				{
					string val = match.Value;
					if(match.Value.EndsWith("bytes free") || match.Value.EndsWith("bytes used"))
						continue;

					lists.Add(new ImageItem(val));
				}
			}
			
			return (ImageItem[])lists.ToArray(typeof(ImageItem));
		}

		public struct ImageItem
		{
			public readonly string Name;
			internal ImageItem(string name)
			{
				Name = name;
			}
		}
	}
}
