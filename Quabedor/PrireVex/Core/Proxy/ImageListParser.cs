/*
 * Turns an image listing into ImageItem names. Rows are split on CRLF or on runs of three spaces,
 * and only rows holding a name.extension token are kept.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace Quabedor.PrireVex.Core.Proxy
{
	public class ImageListParser
	{
		#region Properties

		private ImageItem[] _items;
			
		#endregion

		#region Constructors / Deconstructors

		public ImageListParser(string expression)
		{
			this._items = Parse(expression);
		}

		#endregion

		#region ImageItem

		public ImageItem[] ItemArray
		{
			get
			{
				return this._items;
			}
		}
		
		#endregion
		
		#region Parse

		public static ImageItem[] Parse(string expression)
		{
			ArrayList al = new ArrayList();

			string temp;
			temp = Regex.Replace(expression, @"   ", "\r\n");
			string[] rows = Regex.Split(temp, "\r\n");
			Match match;
			string val;

			string name;

			foreach (string row in rows)
			{
				// Only the first token counts: a row like LOGO.PCX 1024 yields LOGO.PCX, and a row
				// with no dotted token adds nothing.
				match = Regex.Match(row.Trim(), @"\w+\.\w+");  // e.g Ibx.tg

				if (match.Success)
				{
					val = match.Value;

					//<File Name>
					name = val;
					al.Add(new ImageItem(name));
				}
			}

			return (ImageItem[])al.ToArray(typeof(ImageItem));
		}
		#endregion
		
		#region ImageItem

		public struct ImageItem
		{
			public readonly string Name;

			internal ImageItem(string name)
			{
				this.Name = name;
			}
		}
		#endregion
	}
}
