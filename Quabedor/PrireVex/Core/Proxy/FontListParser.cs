/*
 * Turns a font listing into FontItem values holding a name, a height and a rotation. The
 * constructor parses once and ItemArray returns that array, and Parse can also be called directly.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace Quabedor.PrireVex.Core.Proxy
{
	public class FontListParser
	{
		#region Properties

		private FontItem[] _items;
			
		#endregion

		#region Constructors / Deconstructors

		public FontListParser(string listing)
		{
			this._items = Parse(listing);
		}

		#endregion

		#region FontItem

		public FontItem[] ItemArray
		{
			get
			{
				return _items;
			}
		}
		
		#endregion

		#region Parse

		public static FontItem[] Parse(string expression)
		{
			ArrayList al = new ArrayList();
			
			string temp;
			
			// Each run of three spaces becomes a line break, so entries separated by CRLF or by
			// three spaces end up on separate rows.
			temp = Regex.Replace(expression, @"   ", "\r\n");
            
			string[] rows = Regex.Split(temp, "\r\n");

			Match match;
			string val;
			int startIndex;
            			
			string name;
			int height;
			int rotation;

			foreach (string row in rows)
			{
				// Only the first word,word,word triple in a trimmed row counts, and rows without
				// one are skipped. For example, FONT1,24,0 gives name FONT1, height 24 and
				// rotation 0.
				match = Regex.Match(row.Trim(), @"\w+,\w+,\w+");

				if (match.Success)
				{
					val = match.Value;

					//<File Name>
					startIndex = val.IndexOf(",");
					name = val.Substring(0, startIndex);
					val = val.Substring(startIndex+1);

					//<Font Height>
					startIndex = val.IndexOf(",");
					// The pattern also accepts letters, so a row like F,AB,0 reaches
					// Convert.ToInt32, whose FormatException escapes Parse.
					height = Convert.ToInt32(val.Substring(0, startIndex));

					//<Font Rotation>
					rotation = Convert.ToInt32(val.Substring(startIndex+1));


					al.Add(new FontItem(name, height, rotation));
				}
			}

			return (FontItem[])al.ToArray(typeof(FontItem));
		}
		#endregion
			

		#region FontItem

		public struct FontItem
		{
            public readonly string Name;
            public readonly int Height;
            public readonly int Rotation;
            
            internal FontItem(string name, int height, int rotation)
            {
                this.Name = name;
                this.Height = height;
                this.Rotation = rotation;
            }
        }
		#endregion
	}
}
